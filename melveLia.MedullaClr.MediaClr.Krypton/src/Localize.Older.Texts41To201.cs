/*
 * Exposes each interface text as a read-only static string property whose getter returns one slot
 * of TextArray, so callers name a text instead of remembering its index. Every getter reads the
 * table at the moment it is accessed and nothing is cached, so callers always get whatever
 * TextArray holds at that instant. The properties here cover one run of slots, 41 through 201, one
 * slot each, in declaration order. Each name has three parts: a leading group word such as Button,
 * ToolTip, Dialog, Title, Status, ListOption, Checkbox or Standard, then a readable meaning, then
 * a suffix that keeps otherwise equal names distinct.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public static partial class Localize
    {
        /// <summary>
        /// Numbering starts at 41 here. Button_Deactivate reads TextArray[41], and each later
        /// property reads the next slot, so the n-th property in this list reads slot 40 + n. For
        /// example, the 10th, Standard_New, reads 50.
        /// </summary>
        public static string Button_Deactivate_98C93815431841B9A456FA72C997ADE7 => TextArray[41];
        /// <summary>
        /// The =&gt; form makes a get-only property whose body runs on every read. If TextArray is
        /// changed between two reads, the second read returns the new entry. Assigning to the
        /// property does not compile, so all text changes have to go through the table.
        /// </summary>
        public static string Standard_SourceFiles_4394BE156D7E41199C5DF6A594386C40 => TextArray[42];
        public static string Checkbox_AlwaysOpen_42377C174D9341808A628B486E370B59 => TextArray[43];
        public static string Standard_Frames_6F62D1176DE44EA7873AA694898A4F2B => TextArray[44];
        public static string Standard_ByOverwrite_075EF117468E438DA700D94B2B75C995 => TextArray[45];
        public static string Button_AddPreset_89887E18AA7B425391BB8981080EDF91 => TextArray[46];
        public static string Button_Clear_6546011913A94C1B9EC6E0E15CB2B3AA => TextArray[47];
        /// <summary>
        /// Tooltip, button and status texts are interleaved rather than grouped. The slot a
        /// property reads comes only from its place in this sequence and has nothing to do with its
        /// group word.
        /// </summary>
        public static string ToolTip_OnlyWorkArea_43A4511999BD41CBA312B18EAF19A2D4 => TextArray[48];
        public static string Status_LargerFileSize_06F0101A1C4D41AE98185253E4BEFFF0 => TextArray[49];
        public static string Standard_New_1777171A5A104EEFA74D3317BA097809 => TextArray[50];
        public static string ToolTip_PlaybackRepeating_1AA43D1B886343DAB5A96BF46FEA1B0C => TextArray[51];
        /// <summary>
        /// To add a text, append a property that reads the next free slot (202 after the last one
        /// here) and make sure TextArray has an entry at that position. Inserting a property in the
        /// middle and shifting the numbers after it would move every later name onto the text meant
        /// for its neighbour.
        /// </summary>
        public static string Dialog_UseTimeExpired_8585571B80C340B1B3F8D4EAC286B416 => TextArray[52];
        public static string ToolTip_ClearMediaBin_43312C1DA4C244BB8AD545F1FFEFE89C => TextArray[53];
        public static string Button_Print_C06A6F1DF38942ED915DCE47B534658F => TextArray[54];
        public static string Title_MediaNotFound_A786B11DF72E432698A172BFA80AB4C4 => TextArray[55];
        public static string Button_Redo_AC24E51DC5424A208BE5232E184E9434 => TextArray[56];
        public static string Standard_CreateProjectBackups_78C1571F2F6D41768D7EC1960EF2272A => TextArray[57];
        public static string Button_ViewSource_91738D2011B74C6EA696F722140DA153 => TextArray[58];
        public static string Standard_ExportFormatPreset_5795F221A9BE4B51A2728A2602B94AC4 => TextArray[59];
        public static string Button_DownloadInstaller_E9F4F42113CE4A94945437A309AF8D07 => TextArray[60];
        public static string Standard_ColorRange_06B4BB221C584CDAA57E050ABC73DA7D => TextArray[61];
        public static string Standard_TimelineDisplayMode_C9EFA223BD5B4DE694853261F76F812F => TextArray[62];
        public static string Standard_SaveInterval_78EAEE2355EA487CB4D59BD2B42E6C89 => TextArray[63];
        public static string Button_TryActivate_72B249247D3B459BA376E34053797D82 => TextArray[64];
        /// <summary>
        /// Dialog_OfflineActivationFinalize (65), Dialog_OfflineActivationSetup (84) and
        /// Dialog_OfflineActivationCheckStick (123) are separate, non-adjacent slots. Code that
        /// shows them as steps in sequence must pick each one by name, because their slot numbers
        /// do not reflect any order of use.
        /// </summary>
        public static string Dialog_OfflineActivationFinalize_51C28D24B4C345BC82AADA99796F8FFB => TextArray[65];
        public static string Button_Properties_2271A02442BB41B3A42E7A0F15269FF3 => TextArray[66];
        public static string Standard_Setup_5080242580A2493F8AB6B17F7E5E599F => TextArray[67];
        public static string Button_ViewVerticalCompare_541B3B273C834D7297C8E3CC10F900D9 => TextArray[68];
        public static string Status_Rate_1E374B277DB2444DAB1D7D603B22F9A1 => TextArray[69];
        public static string Button_Skip_240CE628F099491F90D3A2E0CE6D0D7B => TextArray[70];
        public static string Standard_Title_B7F072290DF447BDB2E1BAB99A5912A9 => TextArray[71];
        public static string Standard_Folder_83DB0E2A618C4E2BB9466A802A1530F2 => TextArray[72];
        public static string Standard_Audio_3215B42A4B394893996EB8F9B702220E => TextArray[73];
        public static string Standard_Seconds_C718CD2A854F43A689D0C847F44950FF => TextArray[74];
        public static string Dialog_ProductExpired_9F05372DDBAF4D269E3E1DE22251CF5B => TextArray[75];
        public static string ToolTip_InnerWorkArea_BDC6052E2CC342B4A908ACFA1A2FB13D => TextArray[76];
        public static string Standard_SelectFolder_0E5DDB2EECDC4BF5A3B35AD18EB36288 => TextArray[77];
        public static string Checkbox_SafeArea_6B6C053242EF4D9494FF3D4CED5DA655 => TextArray[78];
        public static string Status_Name_7422BD323035441BA283237680AD7490 => TextArray[79];
        public static string Button_ClickEnterShop_B5D75A34529E47648D51453DE2D23DCA => TextArray[80];
        /// <summary>
        /// This property shares its readable stem with the Standard_ExportToSourceFolder declared
        /// further down, which reads slot 115. Only the suffix differs, so both compile as separate
        /// properties and return whatever slots 81 and 115 hold. Those two texts need not be the
        /// same.
        /// </summary>
        public static string Standard_ExportToSourceFolder_4FB256363C9D43D7A1E1EF2422C7C44E => TextArray[81];
        public static string Status_ComputeIntensive_6BC33837449947D5BFB025F8BD241768 => TextArray[82];
        public static string ToolTip_InsertKeyframesAtWorkAreaBoundaries_D1552938CB8647F6A0D6F2E5C91EB579 => TextArray[83];
        public static string Dialog_OfflineActivationSetup_9EF0FA387CB4429D923630A601B801E1 => TextArray[84];
        /// <summary>
        /// ListOption_StandardRates (85) and ListOption_OriginalRate (135) are read independently.
        /// A list control that offers both must add them itself, in whatever order it wants to show
        /// them.
        /// </summary>
        public static string ListOption_StandardRates_EA212F395EB44C919B2534D9A4333589 => TextArray[85];
        public static string Button_ClickToPlay_19575239BB4D4EE88F14C8837F6B428C => TextArray[86];
        public static string Title_OpenProject_01B86E3967E7405194185BAE018952BD => TextArray[87];
        public static string Title_Error_7866AE3950D24762939DF1163877635E => TextArray[88];
        public static string Button_SelectAll_48FCE73AABB84D968DD6D4356796C8C4 => TextArray[89];
        public static string ToolTip_AddRemoveKeyframe_3BFA253BFC764364B15998A2D99CC397 => TextArray[90];
        public static string Standard_FolderPath_3AA5903CD58B4A3EBB468AF8FFABA27D => TextArray[91];
        public static string Standard_Dynamics_AE36253D2CB34F70AC5ED661EBF61E0F => TextArray[92];
        public static string Standard_UnnamedTimeline_AB46AB3D2B774F45B3592669BBA565D2 => TextArray[93];
        public static string ToolTip_TrimmingMode_E286C33D21F44A2E9F1FDF17C4AA3497 => TextArray[94];
        public static string ToolTip_SceneDetection_A19CC83DE1654622980B39411AD64277 => TextArray[95];
        public static string Status_ExportMedia_3B622E3FB8734652BFFB2BAFD69EACDA => TextArray[96];
        public static string Standard_NoNewMessages_2CFA49402B86428CBBBC22093600349E => TextArray[97];
        public static string Standard_Messages_BF9E4A4012214ECD8BB2A4C91E5EB572 => TextArray[98];
        public static string Standard_Encryption_586C85400DFB476391D7C90BBFAD4A09 => TextArray[99];
        /// <summary>
        /// Callers bind to the full identifier, suffix included and spelled exactly as declared.
        /// Renaming a property means updating every use, but the rename leaves the slot it reads
        /// unchanged (here 100).
        /// </summary>
        public static string Standard_NoEditablelLayers_16866B423F0243528645CA9AB97750FF => TextArray[100];
        public static string Button_RightPedal_AB5B4D43C2CE450EA6696DDB97A44C58 => TextArray[101];
        public static string Dialog_FileNotExist_FA81CA43E66F44E6A452189B6FD16BD4 => TextArray[102];
        public static string Standard_File_0C425A44CFE648869E04074431CCF19E => TextArray[103];
        public static string Button_AddTimeline_70DD75456E35496FB026DA2F9CE21EF4 => TextArray[104];
        public static string ToolTip_ExportSelectedMediaBinAsSingleFile_AECE3E46808B4469A2D3E24E149A2C16 => TextArray[105];
        public static string Button_Paste_FACBC046B91B4183BF42E71ABCE68E4D => TextArray[106];
        public static string Dialog_CodeAlreadyRegistered_422AC94622414FA9B3E11C8BCC630975 => TextArray[107];
        public static string Title_Video_929487470F80494AAF84BF81FEDEE531 => TextArray[108];
        public static string ToolTip_CutAndAddClip_8A4AA648A8064DFD96D389F115941439 => TextArray[109];
        public static string ToolTip_ExportToNewFolder_Location_7AB38D49B3924D70AF0B488390E4278F => TextArray[110];
        public static string Standard_TargetFiles_0B26154ADEB04AE0A36C08F8D434F9E8 => TextArray[111];
        public static string Standard_Image_5876854A58484C4BA6087019DCBCA9C3 => TextArray[112];
        public static string ToolTip_EditEffects_4941CB4A5821468EBB9FA7476EDBA65B => TextArray[113];
        public static string Standard_Save_84FF5C4B2E9745AF9FD31234DBED2A21 => TextArray[114];
        /// <summary>
        /// This is the second property with the ExportToSourceFolder stem, reading slot 115. For
        /// example, code that should show the text held in slot 81 compiles just as well when it
        /// names this property, and then silently shows a different entry.
        /// </summary>
        public static string Standard_ExportToSourceFolder_69109C4B008D44AFA4D49F4B2750F9EC => TextArray[115];
        public static string Standard_Password_35DE914E45E8420E8F89FE6FBD4EFA5E => TextArray[116];
        public static string Button_UpdatePreset_D1DB8E5117D54304A58C5115BD3653AA => TextArray[117];
        public static string Standard_TimeOffset_8B3BEE51905940B1AAA2BA810B375DA0 => TextArray[118];
        public static string ListOption_LevelDisabled_CDBDF151DB5248DDAC0B80DDB0120257 => TextArray[119];
        public static string Status_OnlineActivationInfo_18695C537A914A77B1A9C0BC2FB68C03 => TextArray[120];
        public static string Standard_Format_811477533C114B37A6180E2048D997B6 => TextArray[121];
        public static string Status_CutIn_21D24A5643A749AA8D99F25D0490445B => TextArray[122];
        public static string Dialog_OfflineActivationCheckStick_61918C565856476594FC63A6A85999F0 => TextArray[123];
        public static string Title_Mapping_734E035780384FCEA2CB41F8B29D39ED => TextArray[124];
        public static string Button_ViewHorizontalCompare_125D495762464C8C88BE36A505EE7C29 => TextArray[125];
        public static string ToolTip_TimelineDetails_2414135856D8438793FB8BFD9243C2B4 => TextArray[126];
        public static string Button_RestorePresets_3D560B59B7DA41438FA88FD4ABF92BF6 => TextArray[127];
        public static string Standard_Enable_570F74594A184DEEA0DBB8E11722CA0B => TextArray[128];
        public static string ToolTip_KeepFileDate_244AE259B2974970B24788EF3BFD5640 => TextArray[129];
        public static string Standard_BackupPath_22931F5A273B4C3AACFC06370585B85F => TextArray[130];
        public static string Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7 => TextArray[131];
        public static string Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8 => TextArray[132];
        public static string Standard_Latitude_55661F5C7D504B5388AD0ECA63677662 => TextArray[133];
        /// <summary>
        /// Standard_Standard reads slot 134 like any other property. The repeated word is simply
        /// part of its identifier and has no special meaning in the lookup.
        /// </summary>
        public static string Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7 => TextArray[134];
        public static string ListOption_OriginalRate_29A881613C3D471C93F69DA4CE92DA65 => TextArray[135];
        public static string ToolTip_EditTimelineStartEnd_75E06F64588C46228643D2811380E847 => TextArray[136];
        public static string Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E => TextArray[137];
        public static string Standard_All_D8EA5B65003B44BD971652C20725D398 => TextArray[138];
        public static string ToolTip_SetTimelineStartToCurTime_21989F66EBEA491ABEF61D973A86E0CE => TextArray[139];
        public static string Standard_Codec_FED4EB6661904D8290B299CCCFC0ED64 => TextArray[140];
        public static string ToolTip_Undo_BAB90D684CE949949B21F4263B6E5269 => TextArray[141];
        public static string Status_Activate_01178768D56A4820BB46DCB93A8512A0 => TextArray[142];
        public static string Button_Delete_5A98CA6B52E24839B53E74944C5EE1C3 => TextArray[143];
        public static string Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC => TextArray[144];
        public static string Button_EnterOnlineShop_1AA2116D2F2D4BDCB5936409689DA8EB => TextArray[145];
        /// <summary>
        /// ListOption_High, ListOption_Medium and ListOption_Low read slots 146, 156 and 160. Their
        /// slot order follows declaration here, so a combo box built from them has to set the High,
        /// Medium, Low order itself.
        /// </summary>
        public static string ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9 => TextArray[146];
        public static string Standard_CameraType_7A2A966E456841B7AD47B7129D30E0B6 => TextArray[147];
        public static string Button_Unlock_BE617D6FD9B1471C855D6C330B531DEB => TextArray[148];
        public static string Checkbox_NumPadMediaNav_B13BCF6F0884427BA6198F7F5BF232EF => TextArray[149];
        public static string Dialog_FeatureRequiredExtendedVersion_8296627072904C50B18D5B44CB31EAD0 => TextArray[150];
        public static string Button_Next_DCBE40715AB84A338A83E933DA31F7B9 => TextArray[151];
        public static string Button_Apply_3D0AAE71926146EE9E1381A98E6915C1 => TextArray[152];
        public static string Standard_SelectFile_B266BB711393455989EC9701C5B88AAB => TextArray[153];
        public static string Standard_Minutes_C09C9A72463E4725A42FA55CE5E27C67 => TextArray[154];
        public static string Title_MediaToCreate_BCE89A72268840008CBCD4333DB986AE => TextArray[155];
        public static string ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1 => TextArray[156];
        public static string Standard_Histogram_46441B742C0748DC903EACEEB1AAD3D6 => TextArray[157];
        public static string Standard_Speed_4D42E3762C4044A7AF0A432FCD44663C => TextArray[158];
        public static string Title_SaveProject_8ADB5777069B444080D079BD6EC4931A => TextArray[159];
        public static string ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD => TextArray[160];
        /// <summary>
        /// Button_ActivateThroughCode (161), Dialog_InvalidActivationCode (163) and
        /// Dialog_CodeAlreadyRegistered (107) each return one fixed entry. Choosing which message
        /// fits an outcome happens in the calling code, not here.
        /// </summary>
        public static string Button_ActivateThroughCode_A94BA97B3FDC45E8A5B784582C2BC4B9 => TextArray[161];
        public static string Standard_Close_E68A467D7E834CF7A9E93CDC59550438 => TextArray[162];
        public static string Dialog_InvalidActivationCode_965C3C7F63F64B7BBE794268D1B34DCB => TextArray[163];
        public static string Standard_RecentFiles_51ACA57F81D84D1FA53A144B912310F8 => TextArray[164];
        public static string Standard_Orientation_99D32180E1C14C29A08DDE7EF477953E => TextArray[165];
        public static string Dialog_NoValidationForLongTime_39C3A581CB6A4FA0A1DCA45EBBBB6154 => TextArray[166];
        public static string Status_CutOut_788B2384E756456480D5579D4236E5EA => TextArray[167];
        public static string Standard_Height_F44153868A3342BC90B0EB645802AA5C => TextArray[168];
        public static string Status_ScanMode_6169F786FA38415BAC004A4D65A5F3D6 => TextArray[169];
        public static string Standard_Description_A21C6B8BFDA0431E8C6417E5EB193575 => TextArray[170];
        public static string Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89 => TextArray[171];
        public static string Standard_ExportCollectFiles_97228B8D5B8745E0BA2E9BD7CEB36329 => TextArray[172];
        /// <summary>
        /// The underscore inside Left_Right belongs to the meaning part. When reading names, take
        /// the group word before the first underscore and the suffix after the last one, not a
        /// split at every underscore.
        /// </summary>
        public static string Standard_Left_Right_EE80BD8D831D431692F6275561A356FF => TextArray[173];
        public static string Status_WorkingRange_2602668ED3584995A0AB1AEC0D925617 => TextArray[174];
        public static string Standard_VideoClipProperties_0AFD4F8F98184B418A670E8A630AD5FE => TextArray[175];
        public static string Dialog_DeactivationFailed_FB5EF39035C347AF8C923A2108E16444 => TextArray[176];
        public static string Title_ProductDeactivation_E4EC149197FA46268B98AF87610771FB => TextArray[177];
        public static string Standard_AsCopy_38294991265F454791DA5661237F0885 => TextArray[178];
        public static string Title_PracticalAdaptations_D8C15A93A8B940528CD259F6EC1F8AAA => TextArray[179];
        public static string ToolTip_TimeMeasureDirection_869199937D2C46008DBA23B9EA868D18 => TextArray[180];
        public static string Standard_Tutorial_7D0C4D95AE424E3AA287076291C550AA => TextArray[181];
        /// <summary>
        /// Status_Range (137), Status_WorkingRange (174) and Status_TimmingRange (182) are three
        /// distinct slots. Picking the wrong one still compiles and just shows another entry, so
        /// each caller must choose by the full name.
        /// </summary>
        public static string Status_TimmingRange_7606D6953841451AB664E92570194F2A => TextArray[182];
        public static string Button_NowReactivate_FA07EC9508CA416BA7E38B1709ED7AF1 => TextArray[183];
        public static string Button_AddFolder_5711DB96B4E241B1898C65EC4FFE4EB6 => TextArray[184];
        public static string Standard_Tutorials_6BE3E196FAE0470EB1B6BA3A33E250D4 => TextArray[185];
        public static string Standard_Hours_721F3497ADE44A7AB3523B88CE4054CD => TextArray[186];
        public static string Standard_Complete_7D841E98157D4AA9804C0A28EDECF82E => TextArray[187];
        public static string ToolTip_TimelineZoomOut_1C367998E5394350AD5BA4300BB66EE3 => TextArray[188];
        public static string Title_Information_58C9BE9A8F304891AFA16494DC05C8D8 => TextArray[189];
        public static string Dialog_NeedMoreUseTime_F3AE9E9BE90D4A37BD3B4506A33BAE5D => TextArray[190];
        public static string Button_Rename_ECE6BC9B7E6B4D2DB892A80F29C8CBFB => TextArray[191];
        /// <summary>
        /// The use-time texts are spread across slots 52, 190 and 200: Dialog_UseTimeExpired,
        /// Dialog_NeedMoreUseTime and Dialog_PurchaseMoreUseTime. Each returns its entry unchanged,
        /// with no argument, so any values a text shows have to be added by the caller.
        /// </summary>
        public static string Dialog_FuncWasBlockedReason1_2CAB939C1186495EB0EA0CD43E5A19CC => TextArray[192];
        public static string Button_LeftPedal_7657C09CDF0048FD87B5E99586738791 => TextArray[193];
        public static string Title_OptimizedMedia_84E01E9DF55D4AE48F5BD47823776718 => TextArray[194];
        public static string Standard_ExportOnlyCaretFile_ECC7249E5A3C417A87377E8B77B0C73B => TextArray[195];
        public static string Button_UseAudio_EDD2E79ECAEE45B0824B3405F78E4F05 => TextArray[196];
        public static string ToolTip_ProductDeactivation_5EBDA19FFA6F432F8C0BD51E2D518EA8 => TextArray[197];
        public static string Standard_Empty_735908A03FEF4A3DAD2CDF78BCA3C7E3 => TextArray[198];
        public static string Standard_SourceFile_EE97FBA1A2974106A548738422A75FEB => TextArray[199];
        public static string Dialog_PurchaseMoreUseTime_601421A43F5845C696937D5E00DB2997 => TextArray[200];
        /// <summary>
        /// This is the last property of the run and reads slot 201. Giving a new property a slot
        /// already used here would make two names return the same entry, and nothing in this code
        /// detects such a duplicate.
        /// </summary>
        public static string Standard_TargetFile_365874A4A23F4843A9B657101B2291B1 => TextArray[201];
    }
}
