/*
 * Turns off the compiler warning for public members that lack XML documentation, for this whole
 * file; the matching restore at the end switches it back on, so other files still get the warning.
 */
#pragma warning disable 1591
namespace melveLia.MedullaClr.MediaClr.Krypton {
    public static partial class Localize {
        /// <summary>
        /// Returns the shared TextArray entry at index 40, the lowest slot read by this part of
        /// Localize. Every getter here has the same shape: it fetches Localize.TextArray again on
        /// each call and indexes it with a fixed constant, so there is no caching. Each call shows
        /// whatever the array holds at that moment. If TextArray is null, the access throws
        /// NullReferenceException; if the array is too short for the index, it throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string Button_Set_EFAE7C14FE5045BBA17D283EDBD014CA {
            // DebuggerStepThrough makes the debugger step over this one-line getter instead of
            // into it, so stepping through caller code goes straight past the lookup; every other
            // getter in the file carries the same attribute.
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                // The element is returned as stored, with no fallback: if slot 40 holds null,
                // callers receive null.
                return Localize.TextArray[40];
            }
        }

        /// <summary>
        /// Reads slot 41. In this part, indices rise by exactly one per property, in declaration
        /// order, from 40 to 200, with no gaps or repeats. A new property inserted in the middle
        /// must not reuse or shift an existing number, or the neighbouring names would return each
        /// other's text.
        /// </summary>
        public static string ToolTip_EnableDisableKeyframes_F5DBB71414A74C93BDBBE14D09D66DCA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[41];
            }
        }

        /// <summary>
        /// Reads slot 42; it is separate from Button_TryActivate (66) and Status_Activate (145), so
        /// editing one of those entries leaves this one unchanged.
        /// </summary>
        public static string Button_Deactivate_98C93815431841B9A456FA72C997ADE7 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[42];
            }
        }

        /// <summary>
        /// Reads slot 43. Standard_TargetFiles uses slot 114, so the two file-list labels can be
        /// changed independently.
        /// </summary>
        public static string Standard_SourceFiles_4394BE156D7E41199C5DF6A594386C40 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[43];
            }
        }

        /// <summary>
        /// Reads slot 44; the Checkbox_ prefix belongs only to the name, and the getter behaves
        /// exactly like every other one here.
        /// </summary>
        public static string Checkbox_AlwaysOpen_42377C174D9341808A628B486E370B59 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[44];
            }
        }

        /// <summary>
        /// Reads slot 45, a different entry from Standard_Seconds (76), Standard_Minutes (157) and
        /// Standard_Hours (189), even though all of them name time units.
        /// </summary>
        public static string Standard_Frames_6F62D1176DE44EA7873AA694898A4F2B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[45];
            }
        }

        /// <summary>
        /// Reads slot 46. It is a separate entry from Standard_AsCopy (181), so the overwrite and
        /// copy wordings do not share storage.
        /// </summary>
        public static string Standard_ByOverwrite_075EF117468E438DA700D94B2B75C995 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[46];
            }
        }

        /// <summary>
        /// Reads slot 47; Button_UpdatePreset (120) and Button_RestorePresets (130) are separate
        /// entries, and so is Standard_Presets (134).
        /// </summary>
        public static string Button_AddPreset_89887E18AA7B425391BB8981080EDF91 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[47];
            }
        }

        /// <summary>
        /// Reads slot 48, which has no link to ToolTip_ClearMediaBin (55): a caller that needs both
        /// texts reads two slots.
        /// </summary>
        public static string Button_Clear_6546011913A94C1B9EC6E0E15CB2B3AA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[48];
            }
        }

        /// <summary>
        /// Reads slot 49; ToolTip_InnerWorkArea uses slot 78, and the two can differ even though
        /// their names are close.
        /// </summary>
        public static string ToolTip_OnlyWorkArea_43A4511999BD41CBA312B18EAF19A2D4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[49];
            }
        }

        /// <summary>
        /// Reads slot 50. Status_ScanMode (172) has the same base name but a different prefix and
        /// suffix, so it returns a separate entry; pick the property by its exact name, not by the
        /// words in it.
        /// </summary>
        public static string Standard_ScanMode_6F356219256B4FC79DB9D19CF8E1C9F7 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[50];
            }
        }

        /// <summary>
        /// Reads slot 51; the returned text is taken as is, and this getter applies no formatting
        /// or argument substitution.
        /// </summary>
        public static string Status_LargerFileSize_06F0101A1C4D41AE98185253E4BEFFF0 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[51];
            }
        }

        /// <summary>
        /// Reads slot 52, a separate entry from Button_AddTimeline (106) and Button_AddFolder
        /// (187).
        /// </summary>
        public static string Standard_New_1777171A5A104EEFA74D3317BA097809 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[52];
            }
        }

        /// <summary>
        /// Reads slot 53; like every getter here it has no side effects, so calling it repeatedly,
        /// for example while refreshing the interface, only repeats the array read.
        /// </summary>
        public static string ToolTip_PlaybackRepeating_1AA43D1B886343DAB5A96BF46FEA1B0C {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[53];
            }
        }

        /// <summary>
        /// Reads slot 54. Dialog_ProductExpired (77), Dialog_NeedMoreUseTime (193) and
        /// Dialog_NoValidationForLongTime (169) each sit in their own slot.
        /// </summary>
        public static string Dialog_UseTimeExpired_8585571B80C340B1B3F8D4EAC286B416 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[54];
            }
        }

        /// <summary>
        /// Reads slot 55, which is not shared with ToolTip_ExportSelectedMediaBinAsSingleFile
        /// (107).
        /// </summary>
        public static string ToolTip_ClearMediaBin_43312C1DA4C244BB8AD545F1FFEFE89C {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[55];
            }
        }

        /// <summary>
        /// Reads slot 56.
        /// </summary>
        public static string Button_Print_C06A6F1DF38942ED915DCE47B534658F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[56];
            }
        }

        /// <summary>
        /// Reads slot 57; the other Title_ entries in this file, such as Title_Error at 90 and
        /// Title_Information at 192, read separate slots.
        /// </summary>
        public static string Title_MediaNotFound_A786B11DF72E432698A172BFA80AB4C4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[57];
            }
        }

        /// <summary>
        /// Reads slot 58. The matching undo text, ToolTip_Undo, is at 144 and carries a ToolTip_
        /// prefix rather than Button_.
        /// </summary>
        public static string Button_Redo_AC24E51DC5424A208BE5232E184E9434 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[58];
            }
        }

        /// <summary>
        /// Reads slot 59; Standard_BackupPath (133) is a separate entry.
        /// </summary>
        public static string Standard_CreateProjectBackups_78C1571F2F6D41768D7EC1960EF2272A {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[59];
            }
        }

        /// <summary>
        /// Reads slot 60.
        /// </summary>
        public static string Button_ViewSource_91738D2011B74C6EA696F722140DA153 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[60];
            }
        }

        /// <summary>
        /// Reads slot 61; it is independent of Standard_Format (124) and Standard_Codec (143).
        /// </summary>
        public static string Standard_ExportFormatPreset_5795F221A9BE4B51A2728A2602B94AC4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[61];
            }
        }

        /// <summary>
        /// Reads slot 62.
        /// </summary>
        public static string Button_DownloadInstaller_E9F4F42113CE4A94945437A309AF8D07 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[62];
            }
        }

        /// <summary>
        /// Reads slot 63, not shared with Standard_Histogram (160).
        /// </summary>
        public static string Standard_ColorRange_06B4BB221C584CDAA57E050ABC73DA7D {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[63];
            }
        }

        /// <summary>
        /// Reads slot 64; ToolTip_TimelineDetails (129) and ToolTip_TimeMeasureDirection (183) read
        /// other slots.
        /// </summary>
        public static string Standard_TimelineDisplayMode_C9EFA223BD5B4DE694853261F76F812F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[64];
            }
        }

        /// <summary>
        /// Reads slot 65.
        /// </summary>
        public static string Standard_SaveInterval_78EAEE2355EA487CB4D59BD2B42E6C89 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[65];
            }
        }

        /// <summary>
        /// Reads slot 66; Button_ActivateThroughCode (164) and Button_NowReactivate (186) are
        /// separate entries.
        /// </summary>
        public static string Button_TryActivate_72B249247D3B459BA376E34053797D82 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[66];
            }
        }

        /// <summary>
        /// Reads slot 67. The offline-activation group also includes Dialog_OfflineActivationSetup
        /// (86) and Dialog_OfflineActivationCheckStick (126), and their indices are not adjacent.
        /// </summary>
        public static string Dialog_OfflineActivationFinalize_51C28D24B4C345BC82AADA99796F8FFB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[67];
            }
        }

        /// <summary>
        /// Reads slot 68; Standard_VideoClipProperties (178) is a different entry.
        /// </summary>
        public static string Button_Properties_2271A02442BB41B3A42E7A0F15269FF3 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[68];
            }
        }

        /// <summary>
        /// Reads slot 69.
        /// </summary>
        public static string Standard_Setup_5080242580A2493F8AB6B17F7E5E599F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[69];
            }
        }

        /// <summary>
        /// Reads slot 70; Button_ViewHorizontalCompare is at 128, so the two compare layouts read
        /// unrelated slots.
        /// </summary>
        public static string Button_ViewVerticalCompare_541B3B273C834D7297C8E3CC10F900D9 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[70];
            }
        }

        /// <summary>
        /// Reads slot 71; ListOption_StandardRates (87) and ListOption_OriginalRate (138) are
        /// separate entries.
        /// </summary>
        public static string Status_Rate_1E374B277DB2444DAB1D7D603B22F9A1 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[71];
            }
        }

        /// <summary>
        /// Reads slot 72.
        /// </summary>
        public static string Button_Skip_240CE628F099491F90D3A2E0CE6D0D7B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[72];
            }
        }

        /// <summary>
        /// Reads slot 73; Standard_Description (173) is a separate entry.
        /// </summary>
        public static string Standard_Title_B7F072290DF447BDB2E1BAB99A5912A9 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[73];
            }
        }

        /// <summary>
        /// Reads slot 74. Standard_FolderPath (93) and Standard_SelectFolder (79) read different
        /// slots.
        /// </summary>
        public static string Standard_Folder_83DB0E2A618C4E2BB9466A802A1530F2 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[74];
            }
        }

        /// <summary>
        /// Reads slot 75; Button_UseAudio (199) is a separate entry.
        /// </summary>
        public static string Standard_Audio_3215B42A4B394893996EB8F9B702220E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[75];
            }
        }

        /// <summary>
        /// Reads slot 76.
        /// </summary>
        public static string Standard_Seconds_C718CD2A854F43A689D0C847F44950FF {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[76];
            }
        }

        /// <summary>
        /// Reads slot 77.
        /// </summary>
        public static string Dialog_ProductExpired_9F05372DDBAF4D269E3E1DE22251CF5B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[77];
            }
        }

        /// <summary>
        /// Reads slot 78.
        /// </summary>
        public static string ToolTip_InnerWorkArea_BDC6052E2CC342B4A908ACFA1A2FB13D {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[78];
            }
        }

        /// <summary>
        /// Reads slot 79; Standard_SelectFile uses slot 156.
        /// </summary>
        public static string Standard_SelectFolder_0E5DDB2EECDC4BF5A3B35AD18EB36288 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[79];
            }
        }

        /// <summary>
        /// Reads slot 80.
        /// </summary>
        public static string Checkbox_SafeArea_6B6C053242EF4D9494FF3D4CED5DA655 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[80];
            }
        }

        /// <summary>
        /// Reads slot 81.
        /// </summary>
        public static string Status_Name_7422BD323035441BA283237680AD7490 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[81];
            }
        }

        /// <summary>
        /// Reads slot 82. Button_EnterOnlineShop (148) reads a different slot, so the two shop
        /// texts can differ.
        /// </summary>
        public static string Button_ClickEnterShop_B5D75A34529E47648D51453DE2D23DCA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[82];
            }
        }

        /// <summary>
        /// Reads slot 83. Standard_ExportToSourceFolder at 118 differs only in its suffix, yet it
        /// reads its own slot; changing the text behind one leaves the other as it was.
        /// </summary>
        public static string Standard_ExportToSourceFolder_4FB256363C9D43D7A1E1EF2422C7C44E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[83];
            }
        }

        /// <summary>
        /// Reads slot 84.
        /// </summary>
        public static string Status_ComputeIntensive_6BC33837449947D5BFB025F8BD241768 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[84];
            }
        }

        /// <summary>
        /// Reads slot 85.
        /// </summary>
        public static string ToolTip_InsertKeyframesAtWorkAreaBoundaries_D1552938CB8647F6A0D6F2E5C91EB579 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[85];
            }
        }

        /// <summary>
        /// Reads slot 86.
        /// </summary>
        public static string Dialog_OfflineActivationSetup_9EF0FA387CB4429D923630A601B801E1 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[86];
            }
        }

        /// <summary>
        /// Reads slot 87.
        /// </summary>
        public static string ListOption_StandardRates_EA212F395EB44C919B2534D9A4333589 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[87];
            }
        }

        /// <summary>
        /// Reads slot 88.
        /// </summary>
        public static string Button_ClickToPlay_19575239BB4D4EE88F14C8837F6B428C {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[88];
            }
        }

        /// <summary>
        /// Reads slot 89; Title_SaveProject is at 162.
        /// </summary>
        public static string Title_OpenProject_01B86E3967E7405194185BAE018952BD {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[89];
            }
        }

        /// <summary>
        /// Reads slot 90.
        /// </summary>
        public static string Title_Error_7866AE3950D24762939DF1163877635E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[90];
            }
        }

        /// <summary>
        /// Reads slot 91; Standard_All (141) is a separate entry.
        /// </summary>
        public static string Button_SelectAll_48FCE73AABB84D968DD6D4356796C8C4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[91];
            }
        }

        /// <summary>
        /// Reads slot 92. ToolTip_EnableDisableKeyframes (41) and
        /// ToolTip_InsertKeyframesAtWorkAreaBoundaries (85) are separate entries.
        /// </summary>
        public static string ToolTip_AddRemoveKeyframe_3BFA253BFC764364B15998A2D99CC397 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[92];
            }
        }

        /// <summary>
        /// Reads slot 93.
        /// </summary>
        public static string Standard_FolderPath_3AA5903CD58B4A3EBB468AF8FFABA27D {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[93];
            }
        }

        /// <summary>
        /// Reads slot 94.
        /// </summary>
        public static string Standard_Dynamics_AE36253D2CB34F70AC5ED661EBF61E0F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[94];
            }
        }

        /// <summary>
        /// Reads slot 95.
        /// </summary>
        public static string Standard_UnnamedTimeline_AB46AB3D2B774F45B3592669BBA565D2 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[95];
            }
        }

        /// <summary>
        /// Reads slot 96; Status_TimmingRange (185) is separate.
        /// </summary>
        public static string ToolTip_TrimmingMode_E286C33D21F44A2E9F1FDF17C4AA3497 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[96];
            }
        }

        /// <summary>
        /// Reads slot 97.
        /// </summary>
        public static string ToolTip_SceneDetection_A19CC83DE1654622980B39411AD64277 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[97];
            }
        }

        /// <summary>
        /// Reads slot 98.
        /// </summary>
        public static string Status_ExportMedia_3B622E3FB8734652BFFB2BAFD69EACDA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[98];
            }
        }

        /// <summary>
        /// Reads slot 99; Standard_Messages sits right after it at 100, but the two remain
        /// independent entries.
        /// </summary>
        public static string Standard_NoNewMessages_2CFA49402B86428CBBBC22093600349E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[99];
            }
        }

        /// <summary>
        /// Reads slot 100.
        /// </summary>
        public static string Standard_Messages_BF9E4A4012214ECD8BB2A4C91E5EB572 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[100];
            }
        }

        /// <summary>
        /// Reads slot 101; Standard_Password (119) is separate.
        /// </summary>
        public static string Standard_Encryption_586C85400DFB476391D7C90BBFAD4A09 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[101];
            }
        }

        /// <summary>
        /// Reads slot 102.
        /// </summary>
        public static string Standard_NoEditablelLayers_16866B423F0243528645CA9AB97750FF {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[102];
            }
        }

        /// <summary>
        /// Reads slot 103, while Button_LeftPedal is at 196, so the two pedal labels are far apart
        /// in the array.
        /// </summary>
        public static string Button_RightPedal_AB5B4D43C2CE450EA6696DDB97A44C58 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[103];
            }
        }

        /// <summary>
        /// Reads slot 104.
        /// </summary>
        public static string Dialog_FileNotExist_FA81CA43E66F44E6A452189B6FD16BD4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[104];
            }
        }

        /// <summary>
        /// Reads slot 105; the plural Standard_Files is at 174 and returns its own entry.
        /// </summary>
        public static string Standard_File_0C425A44CFE648869E04074431CCF19E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[105];
            }
        }

        /// <summary>
        /// Reads slot 106.
        /// </summary>
        public static string Button_AddTimeline_70DD75456E35496FB026DA2F9CE21EF4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[106];
            }
        }

        /// <summary>
        /// Reads slot 107.
        /// </summary>
        public static string ToolTip_ExportSelectedMediaBinAsSingleFile_AECE3E46808B4469A2D3E24E149A2C16 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[107];
            }
        }

        /// <summary>
        /// Reads slot 108.
        /// </summary>
        public static string Button_Paste_FACBC046B91B4183BF42E71ABCE68E4D {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[108];
            }
        }

        /// <summary>
        /// Reads slot 109; Dialog_InvalidActivationCode (166) is separate.
        /// </summary>
        public static string Dialog_CodeAlreadyRegistered_422AC94622414FA9B3E11C8BCC630975 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[109];
            }
        }

        /// <summary>
        /// Reads slot 110. Standard_Video (147) has the same base word but reads a different slot.
        /// </summary>
        public static string Title_Video_929487470F80494AAF84BF81FEDEE531 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[110];
            }
        }

        /// <summary>
        /// Reads slot 111.
        /// </summary>
        public static string ToolTip_CutAndAddClip_8A4AA648A8064DFD96D389F115941439 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[111];
            }
        }

        /// <summary>
        /// Reads slot 112.
        /// </summary>
        public static string Standard_AspectRatio_97DFDD488C804B7FA56F93444D816FCD {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[112];
            }
        }

        /// <summary>
        /// Reads slot 113.
        /// </summary>
        public static string ToolTip_ExportToNewFolder_Location_7AB38D49B3924D70AF0B488390E4278F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[113];
            }
        }

        /// <summary>
        /// Reads slot 114.
        /// </summary>
        public static string Standard_TargetFiles_0B26154ADEB04AE0A36C08F8D434F9E8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[114];
            }
        }

        /// <summary>
        /// Reads slot 115.
        /// </summary>
        public static string Standard_Image_5876854A58484C4BA6087019DCBCA9C3 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[115];
            }
        }

        /// <summary>
        /// Reads slot 116.
        /// </summary>
        public static string ToolTip_EditEffects_4941CB4A5821468EBB9FA7476EDBA65B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[116];
            }
        }

        /// <summary>
        /// Reads slot 117.
        /// </summary>
        public static string Standard_Save_84FF5C4B2E9745AF9FD31234DBED2A21 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[117];
            }
        }

        /// <summary>
        /// Reads slot 118, the second ExportToSourceFolder name; see slot 83 for the first.
        /// </summary>
        public static string Standard_ExportToSourceFolder_69109C4B008D44AFA4D49F4B2750F9EC {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[118];
            }
        }

        /// <summary>
        /// Reads slot 119.
        /// </summary>
        public static string Standard_Password_35DE914E45E8420E8F89FE6FBD4EFA5E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[119];
            }
        }

        /// <summary>
        /// Reads slot 120.
        /// </summary>
        public static string Button_UpdatePreset_D1DB8E5117D54304A58C5115BD3653AA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[120];
            }
        }

        /// <summary>
        /// Reads slot 121.
        /// </summary>
        public static string Standard_TimeOffset_8B3BEE51905940B1AAA2BA810B375DA0 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[121];
            }
        }

        /// <summary>
        /// Reads slot 122. The other level options, High (149), Medium (159) and Low (163), are not
        /// in index order, so any ordering of these options has to come from the code that reads
        /// them.
        /// </summary>
        public static string ListOption_LevelDisabled_CDBDF151DB5248DDAC0B80DDB0120257 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[122];
            }
        }

        /// <summary>
        /// Reads slot 123.
        /// </summary>
        public static string Status_OnlineActivationInfo_18695C537A914A77B1A9C0BC2FB68C03 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[123];
            }
        }

        /// <summary>
        /// Reads slot 124.
        /// </summary>
        public static string Standard_Format_811477533C114B37A6180E2048D997B6 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[124];
            }
        }

        /// <summary>
        /// Reads slot 125; Status_CutOut is at 170.
        /// </summary>
        public static string Status_CutIn_21D24A5643A749AA8D99F25D0490445B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[125];
            }
        }

        /// <summary>
        /// Reads slot 126.
        /// </summary>
        public static string Dialog_OfflineActivationCheckStick_61918C565856476594FC63A6A85999F0 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[126];
            }
        }

        /// <summary>
        /// Reads slot 127.
        /// </summary>
        public static string Title_Mapping_734E035780384FCEA2CB41F8B29D39ED {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[127];
            }
        }

        /// <summary>
        /// Reads slot 128.
        /// </summary>
        public static string Button_ViewHorizontalCompare_125D495762464C8C88BE36A505EE7C29 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[128];
            }
        }

        /// <summary>
        /// Reads slot 129.
        /// </summary>
        public static string ToolTip_TimelineDetails_2414135856D8438793FB8BFD9243C2B4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[129];
            }
        }

        /// <summary>
        /// Reads slot 130.
        /// </summary>
        public static string Button_RestorePresets_3D560B59B7DA41438FA88FD4ABF92BF6 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[130];
            }
        }

        /// <summary>
        /// Reads slot 131.
        /// </summary>
        public static string Standard_Enable_570F74594A184DEEA0DBB8E11722CA0B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[131];
            }
        }

        /// <summary>
        /// Reads slot 132.
        /// </summary>
        public static string ToolTip_KeepFileDate_244AE259B2974970B24788EF3BFD5640 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[132];
            }
        }

        /// <summary>
        /// Reads slot 133.
        /// </summary>
        public static string Standard_BackupPath_22931F5A273B4C3AACFC06370585B85F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[133];
            }
        }

        /// <summary>
        /// Reads slot 134.
        /// </summary>
        public static string Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[134];
            }
        }

        /// <summary>
        /// Reads slot 135.
        /// </summary>
        public static string Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[135];
            }
        }

        /// <summary>
        /// Reads slot 136.
        /// </summary>
        public static string Standard_Latitude_55661F5C7D504B5388AD0ECA63677662 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[136];
            }
        }

        /// <summary>
        /// Reads slot 137; the repeated word in the name has no effect, and it is read like any
        /// other property.
        /// </summary>
        public static string Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[137];
            }
        }

        /// <summary>
        /// Reads slot 138.
        /// </summary>
        public static string ListOption_OriginalRate_29A881613C3D471C93F69DA4CE92DA65 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[138];
            }
        }

        /// <summary>
        /// Reads slot 139; ToolTip_SetTimelineStartToCurTime (142) is a separate entry.
        /// </summary>
        public static string ToolTip_EditTimelineStartEnd_75E06F64588C46228643D2811380E847 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[139];
            }
        }

        /// <summary>
        /// Reads slot 140; Status_WorkingRange (177) is separate.
        /// </summary>
        public static string Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[140];
            }
        }

        /// <summary>
        /// Reads slot 141.
        /// </summary>
        public static string Standard_All_D8EA5B65003B44BD971652C20725D398 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[141];
            }
        }

        /// <summary>
        /// Reads slot 142.
        /// </summary>
        public static string ToolTip_SetTimelineStartToCurTime_21989F66EBEA491ABEF61D973A86E0CE {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[142];
            }
        }

        /// <summary>
        /// Reads slot 143.
        /// </summary>
        public static string Standard_Codec_FED4EB6661904D8290B299CCCFC0ED64 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[143];
            }
        }

        /// <summary>
        /// Reads slot 144.
        /// </summary>
        public static string ToolTip_Undo_BAB90D684CE949949B21F4263B6E5269 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[144];
            }
        }

        /// <summary>
        /// Reads slot 145.
        /// </summary>
        public static string Status_Activate_01178768D56A4820BB46DCB93A8512A0 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[145];
            }
        }

        /// <summary>
        /// Reads slot 146.
        /// </summary>
        public static string Button_Delete_5A98CA6B52E24839B53E74944C5EE1C3 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[146];
            }
        }

        /// <summary>
        /// Reads slot 147.
        /// </summary>
        public static string Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[147];
            }
        }

        /// <summary>
        /// Reads slot 148.
        /// </summary>
        public static string Button_EnterOnlineShop_1AA2116D2F2D4BDCB5936409689DA8EB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[148];
            }
        }

        /// <summary>
        /// Reads slot 149.
        /// </summary>
        public static string ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[149];
            }
        }

        /// <summary>
        /// Reads slot 150.
        /// </summary>
        public static string Standard_CameraType_7A2A966E456841B7AD47B7129D30E0B6 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[150];
            }
        }

        /// <summary>
        /// Reads slot 151.
        /// </summary>
        public static string Button_Unlock_BE617D6FD9B1471C855D6C330B531DEB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[151];
            }
        }

        /// <summary>
        /// Reads slot 152.
        /// </summary>
        public static string Checkbox_NumPadMediaNav_B13BCF6F0884427BA6198F7F5BF232EF {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[152];
            }
        }

        /// <summary>
        /// Reads slot 153.
        /// </summary>
        public static string Dialog_FeatureRequiredExtendedVersion_8296627072904C50B18D5B44CB31EAD0 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[153];
            }
        }

        /// <summary>
        /// Reads slot 154.
        /// </summary>
        public static string Button_Next_DCBE40715AB84A338A83E933DA31F7B9 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[154];
            }
        }

        /// <summary>
        /// Reads slot 155.
        /// </summary>
        public static string Button_Apply_3D0AAE71926146EE9E1381A98E6915C1 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[155];
            }
        }

        /// <summary>
        /// Reads slot 156.
        /// </summary>
        public static string Standard_SelectFile_B266BB711393455989EC9701C5B88AAB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[156];
            }
        }

        /// <summary>
        /// Reads slot 157.
        /// </summary>
        public static string Standard_Minutes_C09C9A72463E4725A42FA55CE5E27C67 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[157];
            }
        }

        /// <summary>
        /// Reads slot 158.
        /// </summary>
        public static string Title_MediaToCreate_BCE89A72268840008CBCD4333DB986AE {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[158];
            }
        }

        /// <summary>
        /// Reads slot 159.
        /// </summary>
        public static string ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[159];
            }
        }

        /// <summary>
        /// Reads slot 160.
        /// </summary>
        public static string Standard_Histogram_46441B742C0748DC903EACEEB1AAD3D6 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[160];
            }
        }

        /// <summary>
        /// Reads slot 161.
        /// </summary>
        public static string Standard_Speed_4D42E3762C4044A7AF0A432FCD44663C {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[161];
            }
        }

        /// <summary>
        /// Reads slot 162.
        /// </summary>
        public static string Title_SaveProject_8ADB5777069B444080D079BD6EC4931A {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[162];
            }
        }

        /// <summary>
        /// Reads slot 163.
        /// </summary>
        public static string ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[163];
            }
        }

        /// <summary>
        /// Reads slot 164.
        /// </summary>
        public static string Button_ActivateThroughCode_A94BA97B3FDC45E8A5B784582C2BC4B9 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[164];
            }
        }

        /// <summary>
        /// Reads slot 165.
        /// </summary>
        public static string Standard_Close_E68A467D7E834CF7A9E93CDC59550438 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[165];
            }
        }

        /// <summary>
        /// Reads slot 166.
        /// </summary>
        public static string Dialog_InvalidActivationCode_965C3C7F63F64B7BBE794268D1B34DCB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[166];
            }
        }

        /// <summary>
        /// Reads slot 167.
        /// </summary>
        public static string Standard_RecentFiles_51ACA57F81D84D1FA53A144B912310F8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[167];
            }
        }

        /// <summary>
        /// Reads slot 168.
        /// </summary>
        public static string Standard_Orientation_99D32180E1C14C29A08DDE7EF477953E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[168];
            }
        }

        /// <summary>
        /// Reads slot 169.
        /// </summary>
        public static string Dialog_NoValidationForLongTime_39C3A581CB6A4FA0A1DCA45EBBBB6154 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[169];
            }
        }

        /// <summary>
        /// Reads slot 170.
        /// </summary>
        public static string Status_CutOut_788B2384E756456480D5579D4236E5EA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[170];
            }
        }

        /// <summary>
        /// Reads slot 171.
        /// </summary>
        public static string Standard_Height_F44153868A3342BC90B0EB645802AA5C {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[171];
            }
        }

        /// <summary>
        /// Reads slot 172.
        /// </summary>
        public static string Status_ScanMode_6169F786FA38415BAC004A4D65A5F3D6 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[172];
            }
        }

        /// <summary>
        /// Reads slot 173.
        /// </summary>
        public static string Standard_Description_A21C6B8BFDA0431E8C6417E5EB193575 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[173];
            }
        }

        /// <summary>
        /// Reads slot 174.
        /// </summary>
        public static string Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[174];
            }
        }

        /// <summary>
        /// Reads slot 175; Standard_ExportOnlyCaretFile (198) is a separate entry.
        /// </summary>
        public static string Standard_ExportCollectFiles_97228B8D5B8745E0BA2E9BD7CEB36329 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[175];
            }
        }

        /// <summary>
        /// Reads slot 176.
        /// </summary>
        public static string Standard_Left_Right_EE80BD8D831D431692F6275561A356FF {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[176];
            }
        }

        /// <summary>
        /// Reads slot 177.
        /// </summary>
        public static string Status_WorkingRange_2602668ED3584995A0AB1AEC0D925617 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[177];
            }
        }

        /// <summary>
        /// Reads slot 178.
        /// </summary>
        public static string Standard_VideoClipProperties_0AFD4F8F98184B418A670E8A630AD5FE {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[178];
            }
        }

        /// <summary>
        /// Reads slot 179; Title_ProductDeactivation (180) and ToolTip_ProductDeactivation (200)
        /// are separate entries.
        /// </summary>
        public static string Dialog_DeactivationFailed_FB5EF39035C347AF8C923A2108E16444 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[179];
            }
        }

        /// <summary>
        /// Reads slot 180.
        /// </summary>
        public static string Title_ProductDeactivation_E4EC149197FA46268B98AF87610771FB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[180];
            }
        }

        /// <summary>
        /// Reads slot 181.
        /// </summary>
        public static string Standard_AsCopy_38294991265F454791DA5661237F0885 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[181];
            }
        }

        /// <summary>
        /// Reads slot 182.
        /// </summary>
        public static string Title_PracticalAdaptations_D8C15A93A8B940528CD259F6EC1F8AAA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[182];
            }
        }

        /// <summary>
        /// Reads slot 183.
        /// </summary>
        public static string ToolTip_TimeMeasureDirection_869199937D2C46008DBA23B9EA868D18 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[183];
            }
        }

        /// <summary>
        /// Reads slot 184; the plural Standard_Tutorials is at 188 and returns its own entry.
        /// </summary>
        public static string Standard_Tutorial_7D0C4D95AE424E3AA287076291C550AA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[184];
            }
        }

        /// <summary>
        /// Reads slot 185.
        /// </summary>
        public static string Status_TimmingRange_7606D6953841451AB664E92570194F2A {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[185];
            }
        }

        /// <summary>
        /// Reads slot 186.
        /// </summary>
        public static string Button_NowReactivate_FA07EC9508CA416BA7E38B1709ED7AF1 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[186];
            }
        }

        /// <summary>
        /// Reads slot 187.
        /// </summary>
        public static string Button_AddFolder_5711DB96B4E241B1898C65EC4FFE4EB6 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[187];
            }
        }

        /// <summary>
        /// Reads slot 188.
        /// </summary>
        public static string Standard_Tutorials_6BE3E196FAE0470EB1B6BA3A33E250D4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[188];
            }
        }

        /// <summary>
        /// Reads slot 189.
        /// </summary>
        public static string Standard_Hours_721F3497ADE44A7AB3523B88CE4054CD {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[189];
            }
        }

        /// <summary>
        /// Reads slot 190.
        /// </summary>
        public static string Standard_Complete_7D841E98157D4AA9804C0A28EDECF82E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[190];
            }
        }

        /// <summary>
        /// Reads slot 191.
        /// </summary>
        public static string ToolTip_TimelineZoomOut_1C367998E5394350AD5BA4300BB66EE3 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[191];
            }
        }

        /// <summary>
        /// Reads slot 192.
        /// </summary>
        public static string Title_Information_58C9BE9A8F304891AFA16494DC05C8D8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[192];
            }
        }

        /// <summary>
        /// Reads slot 193.
        /// </summary>
        public static string Dialog_NeedMoreUseTime_F3AE9E9BE90D4A37BD3B4506A33BAE5D {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[193];
            }
        }

        /// <summary>
        /// Reads slot 194.
        /// </summary>
        public static string Button_Rename_ECE6BC9B7E6B4D2DB892A80F29C8CBFB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[194];
            }
        }

        /// <summary>
        /// Reads slot 195.
        /// </summary>
        public static string Dialog_FuncWasBlockedReason1_2CAB939C1186495EB0EA0CD43E5A19CC {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[195];
            }
        }

        /// <summary>
        /// Reads slot 196.
        /// </summary>
        public static string Button_LeftPedal_7657C09CDF0048FD87B5E99586738791 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[196];
            }
        }

        /// <summary>
        /// Reads slot 197.
        /// </summary>
        public static string Title_OptimizedMedia_84E01E9DF55D4AE48F5BD47823776718 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[197];
            }
        }

        /// <summary>
        /// Reads slot 198.
        /// </summary>
        public static string Standard_ExportOnlyCaretFile_ECC7249E5A3C417A87377E8B77B0C73B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[198];
            }
        }

        /// <summary>
        /// Reads slot 199.
        /// </summary>
        public static string Button_UseAudio_EDD2E79ECAEE45B0824B3405F78E4F05 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[199];
            }
        }

        /// <summary>
        /// Reads slot 200, the highest index in this part. TextArray must have at least 201
        /// elements, or this getter throws IndexOutOfRangeException when it is read.
        /// </summary>
        public static string ToolTip_ProductDeactivation_5EBDA19FFA6F432F8C0BD51E2D518EA8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return Localize.TextArray[200];
            }
        }
    }
}
#pragma warning restore 1591
