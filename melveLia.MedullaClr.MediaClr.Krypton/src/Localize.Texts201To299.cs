/*
 * Maps a block of named, read-only static properties onto positions 201 through 299 of the shared
 * Localize.TextArray, so callers can fetch display text by a property name instead of a raw index.
 * Each property takes exactly one slot, in ascending order with no gaps or repeats, and does no
 * work beyond indexing TextArray. Because every getter is expression-bodied, the slot is read on
 * each access, so whatever TextArray holds at that moment is returned. The other parts of this
 * partial static class share the same TextArray and use other index ranges.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
  public static partial class Localize
  {
    /// <summary>
    /// Only the number inside the brackets decides which text comes back; the prefix and the long
    /// hexadecimal suffix of the name play no part. Renaming a property leaves its text unchanged,
    /// but editing the number silently swaps it for another slot's text. This is the first slot of
    /// the range, and whatever it holds, including null, is passed through with no fallback.
    /// </summary>
    public static string Standard_Empty_735908A03FEF4A3DAD2CDF78BCA3C7E3 => Localize.TextArray[201];

    public static string Standard_SourceFile_EE97FBA1A2974106A548738422A75FEB => Localize.TextArray[202];

    /// <summary>
    /// There is no setter or cached field, so a caller that keeps the returned string holds the
    /// text from the moment of the call. Reading the property again picks up any later change to
    /// TextArray.
    /// </summary>
    public static string Dialog_PurchaseMoreUseTime_601421A43F5845C696937D5E00DB2997 => Localize.TextArray[203];

    public static string Standard_TargetFile_365874A4A23F4843A9B657101B2291B1 => Localize.TextArray[204];

    public static string Standard_Loading_D02B5EA59FCD455D8D266AE89B3FBACE => Localize.TextArray[205];

    public static string Checkbox_OnlyWorkArea_C425B2A5C79641679CD92E08980A0B89 => Localize.TextArray[206];

    public static string Status_Recommended_023876A66C1947E1992604A62DF2D4DD => Localize.TextArray[207];

    public static string Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F => Localize.TextArray[208];

    public static string Standard_Name_BE7F93AB276A459B884F5EA84A03EE24 => Localize.TextArray[209];

    /// <summary>
    /// Button_Import (210) and Button_ImportMedia (273) point at different slots, so each can carry
    /// its own text even if the wording is alike.
    /// </summary>
    public static string Button_Import_57387BADF2DD4596BE871E4055A315D4 => Localize.TextArray[210];

    public static string Standard_Type_8D52EAAE01804AA8851008BD36274508 => Localize.TextArray[211];

    /// <summary>
    /// The select-unchecked and select-checked buttons sit far apart, at 212 and 259, because slots
    /// follow their assigned numbers rather than pairing by name.
    /// </summary>
    public static string Button_SelectUncheckedElements_530BECAEF66D4EA19498A167EBB31EE8 => Localize.TextArray[212];

    /// <summary>
    /// Tooltip names are grouped only by prefix in the name; the index sequence mixes buttons,
    /// tooltips, dialogs and titles freely.
    /// </summary>
    public static string ToolTip_ExportToSourceFolder_Location_CE6316B12BF9402AB986F1B36E155BFB => Localize.TextArray[213];

    public static string Dialog_CouldNotActivate_8FE728B1713F42688C210526E42DA916 => Localize.TextArray[214];

    public static string Button_CombineVideos_8ECD5FB2BE6544D09E5EDA3D1A83E230 => Localize.TextArray[215];

    public static string Info_ActivationUnlocksDemo_2B30D7B2A18D434CBFE70750B3A5A68F => Localize.TextArray[216];

    public static string Standard_Timelines_4C6B93B411C24BAA99BEE3D085E4C55F => Localize.TextArray[217];

    public static string Button_RemindMeLater_64DB0DB5617D4081AE2CDA3A66FFB530 => Localize.TextArray[218];

    public static string Standard_ForensicDetails_E24A4DB6BB304824A6677BA36690ABB5 => Localize.TextArray[219];

    public static string Button_Edit_3A3E98B6035F4DB5BD6BEE317044D685 => Localize.TextArray[220];

    public static string Standard_Device_E1B0A0B6D03B49058EFEB30F029259CD => Localize.TextArray[221];

    public static string ToolTip_MagneticSnapMode_82B172B7505847E294B736ADD06836C3 => Localize.TextArray[222];

    public static string Status_SmallerFileSize_D27973B7E2C14DFCA821F715E7C41963 => Localize.TextArray[223];

    public static string Button_Cut_591898B748934DF58EEF88DE4B697DA3 => Localize.TextArray[224];

    public static string Standard_LoadingFailed_5218A0BA40224222A7A2AD65E33F87CC => Localize.TextArray[225];

    public static string Dialog_FolderNotExist_9F19AFBA11F64EE18072180F915EC535 => Localize.TextArray[226];

    public static string Standard_EditFormatSettings_D60A85BB59924B83BB8A15B13AF16767 => Localize.TextArray[227];

    /// <summary>
    /// Button_ExportMedia (228) and Title_ExportMedia (229) are separate slots, so the same action
    /// can show different text on a button and in a window title.
    /// </summary>
    public static string Button_ExportMedia_9A5740BC546F44B1B37E87AFD8510367 => Localize.TextArray[228];

    public static string Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828 => Localize.TextArray[229];

    public static string Standard_Activate_854533BE3CA24510A6D7A54F3ACCB232 => Localize.TextArray[230];

    public static string ToolTip_TimelineZoomIn_2AE67DBE39824D72A501EACFD27622F2 => Localize.TextArray[231];

    public static string Standard_FileName_87530FC133FF4EA7A604C20564332190 => Localize.TextArray[232];

    public static string Standard_ColorSpace_B3D437C1159743EC807C485A105877AD => Localize.TextArray[233];

    public static string Button_Undo_EAF9C9C1FFF4450BBC907B1F4BA79E07 => Localize.TextArray[234];

    public static string Standard_NoTargetPathSelected_0E6A52C22C50482280C5826878E60C5A => Localize.TextArray[235];

    public static string Button_PedalBobbing_34CD80C25C9B4C4DB9A6AC65DB23E63B => Localize.TextArray[236];

    public static string Status_NoInputDeviceActivated_77E2FFC2409848BB9A4D5932A18944C9 => Localize.TextArray[237];

    /// <summary>
    /// Declaration order matches index order throughout this part, so the position of a property in
    /// the list gives its slot: this one is the 38th property, and 201 + 37 = 238.
    /// </summary>
    public static string Button_Play_E92230C3D2B84BCD9153DB69D6FD0246 => Localize.TextArray[238];

    public static string Button_Close_A6147AC3B6234B66BF0F35F26B0AB304 => Localize.TextArray[239];

    public static string Standard_Color_DC420FC48EFC4911B1074A0DBB356FC4 => Localize.TextArray[240];

    public static string Checkbox_KeepFileDate_7A7238C5FE214D398C6C8E9B01933DF7 => Localize.TextArray[241];

    public static string Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888 => Localize.TextArray[242];

    public static string Button_Copy_55A4D6C726DA43BD93AD533E366CF89B => Localize.TextArray[243];

    public static string Standard_TopFieldFirst_14BAF1C82A004916849CF706106B004E => Localize.TextArray[244];

    public static string Status_Video_60FC82C9018647CDABE68F0E2D490F1B => Localize.TextArray[245];

    public static string Dialog_SuccessfullyDeactivated_8BFA9BCA194742FEA3BE468DD3418A0A => Localize.TextArray[246];

    public static string Dialog_ActivationRequiredForFeature_FB49E4CAEABA4FF3A5CCF87CA3A48FA8 => Localize.TextArray[247];

    public static string Standard_Longitude_18736DCBDBE84A469BA2AECF687684EE => Localize.TextArray[248];

    /// <summary>
    /// Standard_Top_Bottom (249) and Standard_TopFieldFirst (244) are distinct entries; choosing
    /// one for the other returns a different slot's text.
    /// </summary>
    public static string Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146 => Localize.TextArray[249];

    public static string Standard_MediaBin_6F0F2ACD9A3245769EA0E30F36C44476 => Localize.TextArray[250];

    public static string Title_SaveLogging_26FD34CDCA544155BBB63633C47007FC => Localize.TextArray[251];

    public static string ToolTip_GotoPreviousKeyframe_C37E9DCE1A464EEA8FC99FEB5411B358 => Localize.TextArray[252];

    public static string Standard_Quality_419A3CCFEAB04295AC86D6DEC1E70F57 => Localize.TextArray[253];

    public static string Button_ShowFile_CAF8EDD090EF458A9C8F64E0C483979A => Localize.TextArray[254];

    public static string ToolTip_ImportMedia_07ACA4D1D5F74FB49F9943ED2A66AA4B => Localize.TextArray[255];

    public static string Standard_Automatic_922709D2C23C46CA8B2264CBA4A34376 => Localize.TextArray[256];

    public static string Button_ViewResult_A4FB86D228084A72BE3BD33AB94A8355 => Localize.TextArray[257];

    public static string ToolTip_ExportCheckedItemes_BB3888D598684D83962F8A6E1D4B13B2 => Localize.TextArray[258];

    public static string Button_SelectCheckedElements_5F391CD7132D4D61A3F77F1CAB981427 => Localize.TextArray[259];

    public static string Standard_TimeSpanVisualization_C3062BD7AFDB446FA1A1C17D740D423D => Localize.TextArray[260];

    public static string Standard_Rate_AC54B1D8B1F047728D6AEFE19ECFF95C => Localize.TextArray[261];

    public static string Standard_SourcePath_864554D982ED43E29C9E59A50A1622C5 => Localize.TextArray[262];

    public static string Standard_Disable_D1B663DADED04C148425AA50BB7462B6 => Localize.TextArray[263];

    public static string Standard_ProgressiveVideo_134F6BDC1EDE48459CFBA443F27AAC4A => Localize.TextArray[264];

    public static string Standard_MediaFile_9F8FB9DC1BA14EB5B8D88FCF964A1797 => Localize.TextArray[265];

    public static string Title_ReactivationRequired_8D6CACDFD6A7401690C5A1E90AA476DD => Localize.TextArray[266];

    public static string Standard_VideoTrimming_A56BFDE087304BCAB7C502CB2B076302 => Localize.TextArray[267];

    public static string Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC => Localize.TextArray[268];

    public static string Dialog_FuncWasBlocked_9D794FE2F77B472F95FE6F8D64824554 => Localize.TextArray[269];

    /// <summary>
    /// The cut-in and cut-out tooltips are not adjacent: SetCutOut reads 270 and SetCutIn reads
    /// 277, so their order here does not follow the order in which they are used.
    /// </summary>
    public static string ToolTip_SetCutOut_255FB3E23D964B0C815297F11876B333 => Localize.TextArray[270];

    public static string Title_UpdateAvailable_7E38B9E2EA8149ABA83D7F6ADBBF6A15 => Localize.TextArray[271];

    public static string Info_ContinueDemoVersion_4DDE59E467EC40048147173FBCDAA26D => Localize.TextArray[272];

    public static string Button_ImportMedia_2D7461E58A9F4249B74614AC2C3E5127 => Localize.TextArray[273];

    public static string Button_Help_8E65DFE59D674F8C8062FD024C3407D7 => Localize.TextArray[274];

    public static string Title_Assignment_F3DE0EE6A22747CF8BD03C9DE2EBA0F8 => Localize.TextArray[275];

    /// <summary>
    /// Button_Export (276) is yet another slot next to Button_ExportMedia (228) and
    /// Button_ExportFilesToDirectory (290), so each export button's text is set independently.
    /// </summary>
    public static string Button_Export_6E4052E756AA415390AE1AF55B51C69B => Localize.TextArray[276];

    public static string ToolTip_SetCutIn_3C13CAE79F6146F5BAFD83A190CC5F2F => Localize.TextArray[277];

    public static string Button_SceneDetection_60CA48E88232401AB1B0428E886FE542 => Localize.TextArray[278];

    public static string ToolTip_DeleteAllWorkAreaKeyframes_F8FB6BEBE70540CABB1090B8E594BBFE => Localize.TextArray[279];

    public static string Standard_Layout_650F85EBF76C44DF98FFF95119DF3F8C => Localize.TextArray[280];

    public static string Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86 => Localize.TextArray[281];

    public static string Title_NewProject_4818FDECC92541818F2DAB389D32224C => Localize.TextArray[282];

    public static string Title_Audio_B32DFBEDA8E64E27B29533292E922647 => Localize.TextArray[283];

    /// <summary>
    /// Worked example: Button_OK reads slot 284, and 284 - 201 = 83, so it is the 84th property in
    /// this part.
    /// </summary>
    public static string Button_OK_86600CEF9A984B30BC1B0126BE826387 => Localize.TextArray[284];

    public static string Checkbox_SaveLoggingPDF_ADA58DF15F444B1FA58755454A34A83E => Localize.TextArray[285];

    /// <summary>
    /// The ListOption prefix occurs only once in this range, but it follows the same rule as every
    /// other entry: one fixed index, read on demand.
    /// </summary>
    public static string ListOption_CustomRate_34EA9BF374624937A7D0987ACC6F7660 => Localize.TextArray[286];

    public static string Button_NavBack_FC5FC2F395E6416B9351223FB7421F6D => Localize.TextArray[287];

    public static string Dialog_ThereAreNoWorkAreaKeyframes_483CE4F321A64A349C96A04E055B6849 => Localize.TextArray[288];

    public static string Title_Settings_EFF8F7F4404C48188C82016167BEC914 => Localize.TextArray[289];

    public static string Button_ExportFilesToDirectory_E3617BF866E14A3CB976FF62D59E821E => Localize.TextArray[290];

    public static string Status_RemainingTime_26BE07F9EC80487997C2DFC962FCA645 => Localize.TextArray[291];

    public static string Standard_ExportToNewFolder_48DA2DF97EC84A1AA3512BC29FE025C3 => Localize.TextArray[292];

    /// <summary>
    /// To add a text, pick an index that no other part of Localize uses. Reusing a slot makes two
    /// properties return identical text, with nothing here to flag the clash.
    /// </summary>
    public static string Standard_AmbiguousValue_9DAE58F996904F39B74A158D8281D752 => Localize.TextArray[293];

    public static string Dialog_SuccessfullyUnlocked_EE6F2DFA6A1E437796AC7077BE201254 => Localize.TextArray[294];

    public static string Dialog_ExportRestrict2Sec_122804FB4FC14355935B420C9E9613BC => Localize.TextArray[295];

    public static string Title_SaveAsProject_CA878EFBA58A452CAFF9C3837093E93E => Localize.TextArray[296];

    public static string Standard_Style_7161E1FBBE74464AA85D4848EF15A835 => Localize.TextArray[297];

    public static string Standard_MediaContainer_8FDC1CFEB2C440DC841562695C4EB21D => Localize.TextArray[298];

    /// <summary>
    /// Slot 299 closes this range, and no property here reads 300 or above. Each index from 201
    /// through 299 appears exactly once in the file.
    /// </summary>
    public static string Standard_SecondVideo_D57901FFBAD442A3A8BF4C10921FF46D => Localize.TextArray[299];
  }
}
