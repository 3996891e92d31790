/*
 * Builds the Simplified Chinese, Turkish and Russian interface texts as plain string arrays, one
 * method per language. Each method creates a new array on every call, so a caller that edits the
 * returned array changes only its own copy. Entries carry no keys. The comment after each string
 * names the identifier for that slot, and all three arrays list those identifiers in the same
 * order. Because of that, a single index picks the matching text in every language. For example,
 * index 19 gives "取消", "İptal" and "Отмена" for ID_CANCEL.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
  public static partial class Localize
  {

    /// <summary>
    /// Returns the Simplified Chinese texts, with each string at the position of the identifier
    /// named in its trailing comment. The array holds 294 entries, the same count and order as the
    /// Turkish and Russian arrays. Index 0 is ID_RESET_CHANGES_TOOLTIP ("恢复更改"), and the last
    /// index, 293, is ID_SECOND_VIDEO ("第二个视频"). Inserting, removing or swapping a line here moves
    /// every later Chinese text to a different identifier. That mismatch is not caught at build
    /// time, because the compiler only sees a list of strings.
    /// </summary>
    private static String[] CreateTextArray_zhcn()
    {
      // The array is built fresh in the return statement, so nothing is cached between calls. Some
      // labels appear at more than one position, such as ID_VIDEO and ID_EXPORT_TOOLTIP. Each
      // occurrence is its own slot and must be counted when working out indexes. Multi-line
      // messages use embedded \r\n followed by six spaces, so those spaces become part of the text
      // on every following line. The ID_RESTORE_PLACEHOLDER_PRESETS_TOOLTIP entry keeps the
      // composite format item {0}, which composite formatting replaces with an argument. It has to
      // stay intact in every translation.
      return new String[]
      {
        "恢复更改",// ID_RESET_CHANGES_TOOLTIP
        "使用时间即将结束",// ID_USE_TIME_SOON_ENDS
        "额外",// ID_EXTRAS
        "球形",// ID_SPHARIC
        "宽度",// ID_WIDTH
        "购买完整版",// ID_BUY_FULL_VERSION
        "未安装所需的音频/视频解码器。\r\n      请单击“确定”安装推荐的解码包。",// ID_NO_CODEC_INSTALLED
        "使用自定义大小",// ID_USE_CUSTOM_SIZE
        "使用视频",// ID_USE_VIDEO
        "输入激活码",// ID_ENTER_ACTIVATION_CODE
        "加载",// ID_LOAD
        "导入团队项目",// ID_IMPORT_TEAM_PROJECT
        "鼠标滚轮向前移动时间码",// ID_MOUSE_WHEEL_FORWARD_NAVIGATION_TOOLTIP
        "版本历史",// ID_VERSION_HISTORY
        "增加速度",// ID_INCREASE_SPEED
        "下一步 »",// ID_NEXT
        "创建团队项目",// ID_CREATE_TEAM_PROJECT
        "将媒体拖至黑色区域或\r\n      单击此处打开媒体",// ID_DRAG_MEDIA_HERE_OR_CLICK
        "就绪的媒体",// ID_MEDIA_POOL
        "取消",// ID_CANCEL
        "在当前时间段中设置工作区开始点",// ID_SET_WORKSPACE_STARTPOINT_TOOLTIP
        "输入设备",// ID_INPUT_DEVICE
        "当前选择的导出模式会在开始导出过程时为每个视频剪辑创建一个单独的视频文件。\r\n\r\n      是否应该预选导出模式以将所有当前视频剪辑创建为一个公共视频文件？",// ID_EXPORT_CONFIRM_BODY
        "将时间轴结束点设置为当前时间。",// ID_SET_TIMELINE_ENDPOINT_TOOLTIP
        "添加项目",// ID_ADD_PROJECT
        "如果问题仍然存在，请联系经销商或\r\n      Customerservice@vendor.example 并告诉我们\r\n      您的购买详情。",// ID_IF_PROBLEM_OCCURRED_PLEASE_CONTACT_SELLER
        "在当前时间段中设置工作区结束点",// ID_SET_WORKSPACE_ENDPOINT_TOOLTIP
        "全部媒体",// ID_TOTAL_MEDIA
        "当前设备状态",// ID_CURRENT_DEVICE_STATUS
        "播放速度\r\n\r\n      单击：增加\r\n      Shift+单击：减少\r\n      Ctrl+单击：正常",// ID_PLAYBACK_SPEED_TOOL_TIP
        "大小",// ID_SIZE
        "无法建立到 www.vendor.example 的连接。\r\n      请检查\r\n      - 您的防火墙中对此程序的设置。",// ID_NO_CONNECTION_TO_WEBSITE
        "转到下一个关键帧",// ID_GOTO_NEXT_KEYFRAME_TOOLTIP
        "瞳距",// ID_DISTANCE_BETWEEN_EYES
        "双击显示消息",// ID_NEW_MESSAGES_INFO2
        "过滤器",// ID_FILTER
        "时间线",// ID_TIMELINE
        "获取更多使用时间",// ID_GET_MORE_TIME
        "没有在线验证，认证即将到期。",// ID_TIME_SOON_EXPIRES_TEXT
        "设置",// ID_SET
        "启用/禁用关键帧",// ID_TIMELINE_TOOL_ENABLE_KEYFRAMES
        "停用",// ID_DEACTIVATE
        "源代码",// ID_SOURCE_CODE
        "启动后总是打开",// ID_OPEN_ALWAYS_AFTER_START
        "帧",// ID_FRAMES
        "通过覆盖",// ID_BY_OVERWRITING
        "添加预设",// ID_ADD_PRESET
        "清除",// ID_EFFECT_CLEAR
        "仅导出由工作区域限制的时间范围。",// ID_EXPORT_ROILIMITED_RANGE_TOOLTIP
        "较大的文件",// ID_LARGER_FILESIZE
        "新增",// ID_NEW
        "重复播放",// ID_PLAYBACK_LOOP
        "使用时间已到期。\r\n      请继续阅读以了解如何继续使用产品。",// ID_USE_TIME_ENDED_TEXT
        "清理媒体库",// ID_MEDIA_BIN_CLEAR
        "打印",// ID_PRINT
        "找不到一些媒体文件。\r\n      您可以通过选择替代路径来解决此问题。",// ID_PLAYLIST_FILES_MISSING_TEXT
        "重做",// ID_REDO
        "创建项目备份文件",// ID_CREATE_BACKUP_FILES_FOR_PROJECT_TOOLTIP
        "查看原始视频",// ID_VIEW_ORIGINAL_VIDEO_TOOLTIP
        "选择要将媒体导出的格式",// ID_SELECT_FORMAT_FOR_EXPORT_MEDIA_TOOLTIP
        "下载安装程序",// ID_DOWNLOAD_SETUP
        "色彩范围",// ID_COLOR_RANGE
        "时间轴显示模式",// ID_TIMELINE_DISPLAY_MODE
        "保存间隔",// ID_AUTO_SAVE_INTERVAL
        "立即尝试激活",// ID_TRY_ACTIVATION_NOW
        "然后，拿起 USB 随身设备，前往联机电脑。\r\n      在设备上，您会找到一个以产品名称命名的文件夹。\r\n      运行验证程序，并等待其完成。\r\n      接下来，拿起 USB 随身设备并返回此电脑。\r\n      最后，按下“加载”按钮以完成该过程。",// ID_THEN_PICK_UP_USB_MEMORY_STICK_AND_GO_TO_ONLINE_COMPUTER
        "属性",// ID_PROPERTIES
        "设置",// ID_SETTINGS
        "垂直对比",// ID_VERTICAL_COMPARE
        "帧率",// ID_FRAMERATE
        "跳过",// ID_SKIP
        "标题",// ID_TITLE
        "文件夹",// ID_FOLDER
        "音频",// ID_AUDIO
        "秒",// ID_SECONDS
        "产品使用时间已到期。",// ID_PRODUCT_USE_TIME_EXPRIRED
        "在工作区内保持位置。",// ID_KEEP_POSITION_IN_WORKSPACE
        "选择文件夹",// ID_CHOOSE_FOLDER_TOOLTIP
        "安全区域",// ID_SAFE_AREA
        "名称",// ID_NAME
        "单击此处进入网店...",// ID_TEXT_CLICK_HERE_INTERNETSHOP
        "将打开的文件以相同目录及新增名称后缀方式保存",// ID_SAVE_OPENED_FILE_WITH_NAME_PLACEHOLDER
        "计算密集型",// ID_COMPUTER_HEAVY
        "在工作区域边界插入关键帧。",// ID_INSERT_KEYFRAMES_AT_BOUNDARIES_TOOLTIP
        "离线过程允许使用另一台计算机对产品进行激活和停用。如果您的计算机未连接到互联网，则这是唯一的激活方式。\r\n\r\n      首先，按下“保存”按钮，所需文件将保存到USB闪存驱动器中。\r\n      （也可以选择其他存储设备。）",// ID_OFFLINE_INFO
        "使用标准帧速率",// ID_USE_STANDARD_FRAMERATE
        "单击进行播放",// ID_TIMELINE_PLAY_TOOLTIP
        "打开项目",// ID_OPEN_PLAYLIST
        "错误",// ID_ERROR
        "全选",// ID_SELECT_ALL
        "添加/删除关键帧",// ID_TIMELINE_TOOL_ADD_REMOVE_KEYFRAME
        "文件夹路径",// ID_PATH
        "动态",// ID_DYNAMIC
        "未命名时间轴",// ID_UNNAMEND_TIMELINE
        "裁剪模式\r\n\r\n      已勾选：\r\n\r\n      编辑影片的 IN 和 OUT 点。\r\n      可变更影片持续时间。\r\n      未勾选：\r\n\r\n      选择 IN 和 OUT -区域点。\r\n      影片持续时间不会改变。\r\n      为了更好的概览，仅使用所选的影片范围。\r\n      时间线被剪辑到影片的 IN 和 OUT 点。",// ID_WORKSPACE_MENU_RESTRICT_TO_STARTENDTIMECODE_INFO
        "在视频导入期间检测到场景变化。\r\n      每个场景都保存为视频剪辑。",// ID_SCENE_DETECTION_TOOLTIP
        "导出媒体",// ID_EXPORT_MEDIA
        "没有新消息",// ID_NEW_MESSAGES_TIMER
        "消息",// ID_MESSAGES_CENTER
        "加密",// ID_ENCRYPTION
        "未选择可编辑图层。",// ID_NO_EDITABLE_LAYERS
        "右踏板",// ID_RIGHT_PEDAL
        "文件不存在",// ID_FILE_NOT_EXISTS
        "文件",// ID_IMPORT_FILES
        "添加时间轴",// ID_ADD_TIMELINE
        "将 Media-bin 中选择的所有媒体导出到一个文件。",// ID_EXPORT_SELECTED_ITEMS_TO_ONE_FILE_TOOLTIP
        "粘贴",// ID_PASTE
        "此代码已在另一台计算机上激活。\r\n      只有在另一台计算机上停用此代码后，才能在此处使用。",// ID_ACTIVATION_CODE_ALREADY_ACTIVATED_ON_ANOTHER_MACHINE_INFO
        "视频",// ID_VIDEO
        "在当前时间剪辑视频。\r\n\r\n      前提是时间标记位于修剪区域内。",// ID_CUT_TIMELINE_TOOLTIP
        "导出过程的目标文件夹",// ID_EXPORT_TARGET_FOLDER_TOOLTIP
        "目标文件",// ID_TARGET_FILES
        "图像",// ID_IMAGES
        "编辑特效",// ID_EDIT_EFFECTS
        "保存",// ID_SAVE
        "到源文件夹",// ID_TO_SOURCE_FOLDER
        "密码",// ID_PASSWORD
        "更新预设",// ID_UPDATE_PRESET
        "时间偏移",// ID_TIME_OFFSET
        "禁用",// ID_DISABLE
        "许可证已由制造商激活。\r\n      已连接到 www.vendor.example。\r\n      您可能需要在防火墙上批准。",// ID_LICENSE_ACTIVATION_COMPLETED_TEXT
        "格式",// ID_FORMAT
        "剪切开始位置",// ID_CUT_TIMELINE_STARTPOINT_TOOLTIP
        "请检查：\r\n      您是否从USB存储设备执行了验证程序？\r\n      USB存储设备是否重新连接到此计算机？",// ID_ACTIVATION_ERROR_PLEASE_CHECK_HTML
        "映射",// ID_MAPPING
        "水平对比",// ID_HORIZONTAL_COMPARE
        "时间轴详情",// ID_TIMELINE_DETAILS
        "恢复 \"{0}\" 预设",// ID_RESTORE_PLACEHOLDER_PRESETS_TOOLTIP
        "启用",// ID_ENABLE
        "原始视频的时间戳也被用于新视频。",// ID_TIMESTAMP_FROM_SOURCE_MEDIA
        "备份路径",// ID_BACKUP_PATH
        "预设",// ID_PRESETS
        "帧包装",// ID_FRAMEWRAPPER
        "纬度",// ID_LATITUDE
        "标准",// ID_STANDARD
        "使用原始帧速率",// ID_USE_SOURCE_FRAMERATE
        "编辑时间轴开始/结束点",// ID_EDIT_TIMELINE_START_END_MARKER_TOOLTIP
        "范围",// ID_RANGE
        "所有",// ID_ALL
        "将时间轴起点设置为当前时间。",// ID_SET_TIMELINE_STARTPOINT_TOOLTIP
        "编解码器",// ID_CODEC
        "撤消更改",// ID_UNDO_CHANGES_TOOLTIP
        "激活",// ID_ACTIVATE
        "删除",// ID_DELETE
        "视频",// ID_VIDEOS
        "前往网店",// ID_GO_TO_ONLINE_SHOP
        "高",// ID_HIGH
        "相机类型",// ID_CAMERA_TYPE
        "解锁",// ID_DO_UNLOCK
        "通过数字键盘进行多媒体导航",// ID_MULTIMEDIA_NUMPAD_HELPTEXT
        "此功能仅适用于扩展版。",// ID_IT_IS_ONLY_AVAILABLE_FOR_THE_EXTENDED_VERSION
        "下一个",// ID_NEXT_LABEL
        "应用",// ID_APPLY
        "选择文件",// ID_CHOOSE_FILE_PATH_LINK_LABEL
        "分钟",// ID_MINUTES
        "要创建的媒体",// ID_MEDIA_TO_CREATE
        "中",// ID_MEDIUM
        "直方图",// ID_HISTOGRAM
        "速度",// ID_SPEED
        "保存项目",// ID_SAVE_PLAYLIST
        "低",// ID_LOW
        "通过代码激活",// ID_ACTIVATE_BY_CODE
        "关闭",// ID_CLOSE
        "无效激活码",// ID_INVALID_ACTIVATION_CODE
        "最近的文件",// ID_RECENT_FILES
        "方向",// ID_ORIENTATION
        "很长一段时间没有在线验证了。\r\n      因此，激活现在暴露了！",// ID_VERIFY_TIMEOUT_LONG_TEXT
        "剪切结束位置",// ID_CUT_TIMELINE_ENDPOINT_TOOLTIP
        "高度",// ID_HEIGHT
        "扫描模式",// ID_SCAN_MODE
        "描述",// ID_DESCRIPTION
        "文件",// ID_FILES
        "将所有打开的文件保存为一个共同的目标文件",// ID_SAVE_ALL_OPENED_FILES_AS_ONE_TARGET_FILE
        "左/右",// ID_LEFTRIGHT
        "工作区域",// ID_WORKSPACE
        "视频剪辑属性",// ID_CLIP_PROPERTIES
        "无法执行停用。",// ID_COULD_NOT_PERFORM_DEACTIVATION
        "产品去激活",// ID_PRODUCT_DEACTIVATION
        "作为副本",// ID_AS_COPY
        "实用的适应",// ID_PRACTICAL_ADAPTATIONS
        "指定时间是从开始还是从结束测量。",// ID_SPECIFY_WHETHER_THE_TIME_IS_MEASURED_FROM_THE_BEGINNING_OR_END
        "教程",// ID_TUTORIAL
        "剪辑点",// ID_CLIPPOINTS
        "立即重新启用",// ID_IMMEDIATELY_REENABLE
        "添加文件夹",// ID_ADD_FOLDER
        "教程",// ID_TUTORIALS
        "小时",// ID_HOURS
        "完成",// ID_DONE
        "时间轴缩小",// ID_TIMELINE_ZOOM_OUT_TOOLTIP
        "信息",// ID_INFORMATION
        "使用时间过期后，将无法再使用此产品。\r\n      为了防止这种情况，请单击按钮（1）以增加使用时间。",// ID_AFTER_USETIME_EXPIRES
        "重命名",// ID_RENAME
        "使用团队项目将停用此功能。",// ID_THIS_FUNCTION_IS_DISABLED_USING_A_TEAM_PROJECT
        "左踏板",// ID_LEFT_PEDAL
        "优化媒体",// ID_OPTIMIZE_MEDIA
        "保存当前文件",// ID_SAVE_CURRENT_FILE
        "使用音频",// ID_USE_AUDIO
        "通过停用，激活码将被释放。\r\n      之后可以在另一台计算机上使用。",// ID_ACTIVATION_CODE_WILL_BE_RELEASED_AFTER_DEACTIVATION_TEXT
        "空的",// ID_EMPTY
        "源文件",// ID_SOURCE_FILES
        "点击按钮（1）进入在线商店。\r\n      购买更多使用时间，并返回此页面。\r\n      最后按下按钮（2）完成流程。",// ID_AFTER_CHARGING_PLEASE_CLICK_BELOW_ITEM_2
        "目标文件",// ID_TARGET_FILE
        "加载中",// ID_LOADING
        "仅工作区域",// ID_WORKSPACE_ONLY
        "建议",// ID_RECOMMENDED
        "录影日期",// ID_DATE_TIME
        "名称",// ID_TITLELOCATION_NAME
        "导入",// ID_IMPORT
        "类型",// ID_FILETYPE
        "选择未勾选的元素",// ID_SELECT_UNCHECKED_ITEMS_TOOLTIP
        "不需要目标文件夹",// ID_NO_TARGET_FOLDER_NEEDED
        "无法执行激活。",// ID_COULD_NOT_PERFORM_ACTIVATION
        "组合视频",// ID_COMBINE_VIDEOS
        "激活码可将试用版本解锁为全功能版本。",// ID_ACTIVATION_UNLOCK_DETAILS_TEXT
        "时间轴",// ID_TIMELINES
        "稍后提醒我",// ID_REMIND_ME_LATER
        "显示其他取证信息",// ID_IV_DIAG_MORE
        "编辑",// ID_EDIT
        "装置",// ID_HARDWARE
        "磁吸捕捉模式",// ID_TIMELINE_DRAG_SNAP_MODE_MAGNET
        "较小的文件",// ID_SMALLER_FILESIZE
        "剪切",// ID_CUT
        "加载失败",// ID_LOAD_FAILED
        "文件夹不存在",// ID_FOLDER_NOT_EXISTS
        "编辑格式设置",// ID_CHECK_FORMAT_SETTINGS_TOOLTIP
        "导出媒体",// ID_EXPORT_MEDIA_BUTTON
        "导出媒体",// ID_EXPORT_TOOLTIP
        "激活",// ID_ACTIVATION
        "时间轴放大",// ID_TIMELINE_ZOOM_IN_TOOLTIP
        "文件名",// ID_FILENAME
        "色彩空间",// ID_COLOR_SPACE
        "撤销",// ID_UNDO
        "目标路径尚未设置！",// ID_TARGET_PATH_NOT_SET
        "踏板摇晃",// ID_PEDAL_SHAKE
        "没有启用输入设备！",// ID_NO_INPUT_DEVICES_ENABLED
        "播放",// ID_PLAY
        "关闭",// ID_CLOSE_TOOLTIP
        "色彩",// ID_COLOR
        "保留文件日期",// ID_KEEP_FILE_DATE
        "时长",// ID_LENGTH
        "复制",// ID_COPY
        "视频",// ID_VIDEO
        "成功停用",// ID_SUCCESSFULLY_DEACTIVATED_TEXT
        "功能仅在产品启用后才可用。",// ID_THE_FUNCTION_IS_ONLY_AVAILABLE_WHEN_THE_PRODUCT_IS_ENABLED
        "经度",// ID_LONGITUDE
        "上/下",// ID_TOPBOTTOM
        "媒体库",// ID_MEDIA_BIN
        "保存日志",// ID_SAVE_LOG
        "转到前一关键帧",// ID_GOTO_PREV_KEYFRAME_TOOLTIP
        "质量",// ID_QUALITY
        "显示",// ID_VIEW
        "导入媒体文件",// ID_IMPORT_MEDIA_FILES_TOOLTIP
        "自动",// ID_AUTO
        "查看结果",// ID_VIEW_RESULT
        "导出所有媒体库项目",// ID_EXPORT_MEDIABIN_ITEMS_TOOLTIP
        "选择选中的元素",// ID_SELECT_CHECKED_ITEMS_TOOLTIP
        "带时间范围可视化的时间轴",// ID_TIMELINE_WITH_VISUALIZATION_OF_TIMERANGE
        "源路径",// ID_SOURCE_PATH
        "禁用",// ID_DISABLED
        "媒体文件",// ID_MEDIA_FILE
        "需要重新启动",// ID_RESTART_REQUIRED
        "视频裁剪",// ID_VIDEO_TRIM
        "保存",// ID_SAVE_TOOLTIP
        "功能被逻辑标准封锁了！\r\n\r\n      原因可能是：",// ID_FUNCTION_BLOCKED_BY_LOGIC_STANDARDS
        "在当前时间段中设置剪辑结束位置",// ID_SET_CLIP_ENDPOINT_TOOLTIP
        "有可用更新",// ID_UPDATE_AVAILABLE
        "继续使用演示版",// ID_CONTINUE_WITH_DEMO_VERSION
        "导入媒体",// ID_IMPORT_MEDIA_BUTTON
        "帮助",// ID_HELP
        "分配",// ID_ASSIGNMENT
        "导出",// ID_EXPORT_TOOLTIP
        "在当前时间段中设置剪辑开始位置",// ID_SET_CLIP_STARTPOINT_TOOLTIP
        "场景检测",// ID_SCENE_DETECTION
        "删除工作区域内所有关键帧。",// ID_REMOVE_ALL_KEYFRAMES_TOOLTIP
        "布局",// ID_LAYOUT
        "重置",// ID_RESET
        "新项目",// ID_NEW_PLAYLIST
        "音频",// ID_AUDIO_LABEL
        "确定",// ID_OK
        "将记录另存为 PDF 文件",// ID_SAVE_LOG_AS_PDF_TOOLTIP
        "使用自定义帧速率",// ID_FRAMERATE_CUSTOMIZE
        "« 返回",// ID_BACK
        "工作区内没有关键帧。",// ID_NO_KEYFRAMES_IN_WORKSPACE
        "设置",// ID_SETTINGS_TOOLTIP
        "将文件导出到另一个目录",// ID_EXPORT_FILES_TO_OTHER_DIRECTORY_TOOLTIP
        "剩余时间",// ID_REMAINING_TIME
        "将已打开的文件保存到同名新文件夹中",// ID_SAVE_OPENED_FILE_IN_NEW_FOLDER_WITH_SAME_NAME
        "模糊值",// ID_BLUR_LEVEL
        "成功解锁！",// ID_SUCCESSFULLY_ACTIVATED_TEXT
        "在演示版中只能导出两秒的视频。",// ID_THE_DEMO_ONLY_PERMITS_EXPORT_OF_TWO_SECONDS
        "将项目另存为",// ID_SAVE_PLAYLIST_AS
        "风格",// ID_STYLE
        "容器",// ID_CONTAINER
        "第二个视频",// ID_SECOND_VIDEO
      };
    }

    /// <summary>
    /// Returns the Turkish texts in the same order as the Chinese and Russian arrays, 294 entries
    /// in all. For example, index 0 is "Değişiklikleri geri yükle" for ID_RESET_CHANGES_TOOLTIP,
    /// and index 19 is "İptal" for ID_CANCEL. Any new text has to go at the same position in all
    /// three methods, or every later identifier in this array will point to the wrong string.
    /// </summary>
    private static String[] CreateTextArray_tr()
    {
      // As with the Chinese array, a new array is built on every call. Double quotes inside
      // strings are escaped as \", as in the "Yükle" and "Kaydet" button names quoted in the
      // offline-activation steps. The line breaks in multi-line messages are written as \r\n plus
      // six spaces of indentation, which appear in the displayed text. The "\"{0}\" Ön ayarlarını
      // geri yükle" entry keeps its {0} format item so that composite formatting can insert the
      // preset name.
      return new String[]
      {
        "Değişiklikleri geri yükle",// ID_RESET_CHANGES_TOOLTIP
        "Kullanım süresi yakında sona eriyor",// ID_USE_TIME_SOON_ENDS
        "Ekler",// ID_EXTRAS
        "Küresel",// ID_SPHARIC
        "Genişlik",// ID_WIDTH
        "Tam sürümü satın alın",// ID_BUY_FULL_VERSION
        "Gerekli ses/video kodeki yüklü değil.\r\n      Önerilen kodek paketini yüklemek için Tamam'a tıklayın.",// ID_NO_CODEC_INSTALLED
        "Özel boyut kullan",// ID_USE_CUSTOM_SIZE
        "Video Kullan",// ID_USE_VIDEO
        "Etkinleştirme Kodunu Girin",// ID_ENTER_ACTIVATION_CODE
        "Yükle",// ID_LOAD
        "Takım Projesi İçe Aktar",// ID_IMPORT_TEAM_PROJECT
        "Fare tekerleği zaman kodlarını ileri doğru hareket ettirir",// ID_MOUSE_WHEEL_FORWARD_NAVIGATION_TOOLTIP
        "Sürüm Geçmişi",// ID_VERSION_HISTORY
        "Hızı arttır",// ID_INCREASE_SPEED
        "Sonraki »",// ID_NEXT
        "Takım Projesi Oluştur",// ID_CREATE_TEAM_PROJECT
        "Siyah bölgeye medya sürükleyin veya\r\n      açmak için burayı tıklayın",// ID_DRAG_MEDIA_HERE_OR_CLICK
        "Hazır medya",// ID_MEDIA_POOL
        "İptal",// ID_CANCEL
        "Çalışma alanı başlangıcını şu anki zamana ayarla",// ID_SET_WORKSPACE_STARTPOINT_TOOLTIP
        "Giriş aygıtı",// ID_INPUT_DEVICE
        "Mevcut seçili dışa aktarma modu, dışa aktarma işlemine başladığınızda her video klib\r\n      için ayrı bir video dosyası oluşturacaktır.\r\n\r\n      Tüm mevcut video kliplerini tek bir ortak video dosyası olarak oluşturmak için dışa aktarma modu önceden seçilmeli mi?",// ID_EXPORT_CONFIRM_BODY
        "Zaman çizgisinin bitiş noktasını mevcut zamana ayarlar.",// ID_SET_TIMELINE_ENDPOINT_TOOLTIP
        "Proje ekle",// ID_ADD_PROJECT
        "Sorun devam ederse lütfen satıcınıza başvurun\r\n      veya customerservice@vendor.example ve bize satın alma\r\n      ayrıntılarını söyleyin.",// ID_IF_PROBLEM_OCCURRED_PLEASE_CONTACT_SELLER
        "Çalışma alanı bitiş noktasını şu anki zamana ayarla",// ID_SET_WORKSPACE_ENDPOINT_TOOLTIP
        "Toplam Medya",// ID_TOTAL_MEDIA
        "Geçerli Cihaz Durumu",// ID_CURRENT_DEVICE_STATUS
        "Oynatma hızı\r\n      Tıkla: arttır\r\n      Shift+Tıkla: azalt\r\n      Ctrl+Tıkla: normal",// ID_PLAYBACK_SPEED_TOOL_TIP
        "Boyut",// ID_SIZE
        "www.vendor.example ile bağlantı kurulamadı.\r\n      Lütfen kontrol edin:\r\n      - Bu program için Güvenlik Duvarı ayarlarınızı.",// ID_NO_CONNECTION_TO_WEBSITE
        "Sonraki anahtar kareye git",// ID_GOTO_NEXT_KEYFRAME_TOOLTIP
        "Gözbebekleri arası mesafe",// ID_DISTANCE_BETWEEN_EYES
        "Mesajı göstermek için çift tıklayın",// ID_NEW_MESSAGES_INFO2
        "Filtre",// ID_FILTER
        "Zaman çizelgesi",// ID_TIMELINE
        "Daha fazla kullanım süresi edinin",// ID_GET_MORE_TIME
        "Etkinleştirme, çevrimiçi doğrulama olmadan yakında sona erecek.",// ID_TIME_SOON_EXPIRES_TEXT
        "Ayarla",// ID_SET
        "Anahtar Çerçeveleri Etkinleştir/Devre Dışı Bırak",// ID_TIMELINE_TOOL_ENABLE_KEYFRAMES
        "Devre dışı bırak",// ID_DEACTIVATE
        "Kaynak dosyaları",// ID_SOURCE_CODE
        "Başladıktan sonra her zaman aç",// ID_OPEN_ALWAYS_AFTER_START
        "Çerçeveler",// ID_FRAMES
        "üzerine yazarak",// ID_BY_OVERWRITING
        "Önayar Ekle",// ID_ADD_PRESET
        "Temizle",// ID_EFFECT_CLEAR
        "Sadece iş alanı tarafından sınırlandırılan zaman aralığını dışa aktarır.",// ID_EXPORT_ROILIMITED_RANGE_TOOLTIP
        "daha büyük dosya boyutu",// ID_LARGER_FILESIZE
        "Yeni",// ID_NEW
        "Yineleme Oynatma",// ID_PLAYBACK_LOOP
        "Kullanım süresi doldu.\r\n      Ürünün nasıl kullanılabileceğini öğrenmek için okumaya devam edin.",// ID_USE_TIME_ENDED_TEXT
        "Medya Binini Temizle",// ID_MEDIA_BIN_CLEAR
        "Yazdır",// ID_PRINT
        "Bazı ortam dosyaları bulunamıyor.\r\n      Alternatif bir yol seçerek bunu düzeltebilirsiniz.",// ID_PLAYLIST_FILES_MISSING_TEXT
        "Yeniden yap",// ID_REDO
        "Proje yedek dosyaları oluşturma",// ID_CREATE_BACKUP_FILES_FOR_PROJECT_TOOLTIP
        "Kaynağı Görüntüle",// ID_VIEW_ORIGINAL_VIDEO_TOOLTIP
        "Medyanın hangi formatta dışa aktarılacağını seçin",// ID_SELECT_FORMAT_FOR_EXPORT_MEDIA_TOOLTIP
        "Yükleyiciyi indir",// ID_DOWNLOAD_SETUP
        "Renk aralığı",// ID_COLOR_RANGE
        "Zaman Çizelgesi Görüntüleme Modu",// ID_TIMELINE_DISPLAY_MODE
        "Kaydetme Aralığı",// ID_AUTO_SAVE_INTERVAL
        "Şimdi etkinleştirmeyi dene",// ID_TRY_ACTIVATION_NOW
        "Bundan sonra USB belleği al ve çevrimiçi bilgisayara gidin.\r\n      Bellekte, ürünün adını taşıyan bir klasör bulacaksınız.\r\n      Doğrulama programını çalıştırın ve bitmesini bekleyin.\r\n      Ardından USB belleği alıp bu bilgisayara geri dönün.\r\n      Son olarak, işlemi tamamlamak için \"Yükle\" düğmesine basın.",// ID_THEN_PICK_UP_USB_MEMORY_STICK_AND_GO_TO_ONLINE_COMPUTER
        "Özellikler",// ID_PROPERTIES
        "Kurulum",// ID_SETTINGS
        "Dikey Karşılaştırma",// ID_VERTICAL_COMPARE
        "Hız",// ID_FRAMERATE
        "Atla",// ID_SKIP
        "Başlık",// ID_TITLE
        "Dosya",// ID_FOLDER
        "Ses",// ID_AUDIO
        "Saniye",// ID_SECONDS
        "Ürün kullanım süresi doldu.",// ID_PRODUCT_USE_TIME_EXPRIRED
        "Çalışma alanı içinde pozisyon tutma.",// ID_KEEP_POSITION_IN_WORKSPACE
        "Klasör seç",// ID_CHOOSE_FOLDER_TOOLTIP
        "Güvenli Alan",// ID_SAFE_AREA
        "Adı",// ID_NAME
        "Çevrimiçi Mağazaya Girmek İçin Tıklayınız...",// ID_TEXT_CLICK_HERE_INTERNETSHOP
        "Açık dosyayı(ları) aynı klasöre isim ekiyle kaydet",// ID_SAVE_OPENED_FILE_WITH_NAME_PLACEHOLDER
        "yüksek hesaplama yoğunluğu",// ID_COMPUTER_HEAVY
        "Çalışma alanı sınırlarında anahtar kareleri ekleyin.",// ID_INSERT_KEYFRAMES_AT_BOUNDARIES_TOOLTIP
        "Çevrimdışı işlem, başka bir bilgisayar kullanarak ürünü etkinleştirme ve\r\n      etkisizleştirme imkanı sağlar. Bilgisayarınız internete bağlı değilse ürünü etkinleştirmenin tek yoludur.\r\n      İlk olarak, \"Kaydet\" düğmesine basın ve gerekli dosyalar USB belleğe kaydedilecektir.\r\n      (Başka bir depolama aygıtı seçmek de mümkündür.)",// ID_OFFLINE_INFO
        "Standart kare hızlarını kullanma",// ID_USE_STANDARD_FRAMERATE
        "Oynatmak için tıklayın",// ID_TIMELINE_PLAY_TOOLTIP
        "Proje aç",// ID_OPEN_PLAYLIST
        "Hata",// ID_ERROR
        "Tümünü seç",// ID_SELECT_ALL
        "Anahtarkare ekleyin / kaldırın",// ID_TIMELINE_TOOL_ADD_REMOVE_KEYFRAME
        "Klasör Yolu",// ID_PATH
        "Dinamik",// ID_DYNAMIC
        "Adsız zaman çizelgesi",// ID_UNNAMEND_TIMELINE
        "Kırpma modu\r\n\r\n      Kontrol edildi:\r\n\r\n      Video IN ve OUT noktalarını düzenleme.\r\n      Video süresi değiştirilebilir.\r\n      Kontrol edilmedi:\r\n\r\n      IN ve OUT -alan noktalarını seçin.\r\n      Video süresi değişmez.\r\n      Daha iyi bir genel bakış için sadece seçilen video aralığı kullanılır.\r\n      Zaman çizelgesi video IN ve OUT noktalarına göre kesilir.",// ID_WORKSPACE_MENU_RESTRICT_TO_STARTENDTIMECODE_INFO
        "Video içe aktarımı sırasında sahne değişiklikleri algılanır.\r\n      Her sahne bir video klibi olarak kaydedilir.",// ID_SCENE_DETECTION_TOOLTIP
        "Medya Dışa Aktar",// ID_EXPORT_MEDIA
        "Yeni mesaj yok",// ID_NEW_MESSAGES_TIMER
        "Mesajlar",// ID_MESSAGES_CENTER
        "Şifreleme",// ID_ENCRYPTION
        "Düzenlenebilir katmanlar seçilmedi.",// ID_NO_EDITABLE_LAYERS
        "Sağ Pedal",// ID_RIGHT_PEDAL
        "Dosya bulunmuyor",// ID_FILE_NOT_EXISTS
        "Dosya",// ID_IMPORT_FILES
        "Zaman Çizelgesi Ekle",// ID_ADD_TIMELINE
        "Tüm seçili ortamı, bir dosyaya dışa aktar.",// ID_EXPORT_SELECTED_ITEMS_TO_ONE_FILE_TOOLTIP
        "Yapıştır",// ID_PASTE
        "Bu kod başka bir bilgisayarda zaten etkinleştirildi.\r\n      Ancak bu kod diğer bilgisayarda devre dışı bırakıldıktan sonra, burada kullanılabilir.",// ID_ACTIVATION_CODE_ALREADY_ACTIVATED_ON_ANOTHER_MACHINE_INFO
        "Video",// ID_VIDEO
        "Mevcut zamanda video klibi keser.\r\n      Zaman işaretleyicisi, Trim alanında bulunduğu sürece.",// ID_CUT_TIMELINE_TOOLTIP
        "İhracat işlemi için hedef klasör",// ID_EXPORT_TARGET_FOLDER_TOOLTIP
        "Hedef dosyalar",// ID_TARGET_FILES
        "Görüntü",// ID_IMAGES
        "Efektleri düzenle",// ID_EDIT_EFFECTS
        "Kaydet",// ID_SAVE
        "Kaynak klasöre",// ID_TO_SOURCE_FOLDER
        "Şifre",// ID_PASSWORD
        "Preset Güncelle",// ID_UPDATE_PRESET
        "Zaman Farkı",// ID_TIME_OFFSET
        "Devre dışı",// ID_DISABLE
        "Lisans üretici tarafından etkinleştirilir.\r\n      www.vendor.example ile bağlantı kurulur.\r\n      Güvenlik duvarınızda onay almanız gerekebilir.",// ID_LICENSE_ACTIVATION_COMPLETED_TEXT
        "Biçim",// ID_FORMAT
        "Giriş",// ID_CUT_TIMELINE_STARTPOINT_TOOLTIP
        "Lütfen kontrol edin:\r\n      Doğrulama programını USB bellekten çalıştırdınız mı?\r\n      USB belleği bu bilgisayara tekrar bağladınız mı?",// ID_ACTIVATION_ERROR_PLEASE_CHECK_HTML
        "Eşleme",// ID_MAPPING
        "Yatay Karşılaştırma",// ID_HORIZONTAL_COMPARE
        "Zaman Çizelgesi Detayları",// ID_TIMELINE_DETAILS
        "\"{0}\" Ön ayarlarını geri yükle",// ID_RESTORE_PLACEHOLDER_PRESETS_TOOLTIP
        "Etkinleştir",// ID_ENABLE
        "Orijinal video zaman damgası yeni videoda da kullanılır.",// ID_TIMESTAMP_FROM_SOURCE_MEDIA
        "Yedekleme Yolu",// ID_BACKUP_PATH
        "Ön Ayarlar",// ID_PRESETS
        "Kare Paketleme",// ID_FRAMEWRAPPER
        "Enlem",// ID_LATITUDE
        "Standart",// ID_STANDARD
        "Orijinal kare hızını kullan",// ID_USE_SOURCE_FRAMERATE
        "Zaman Çizelgesi Başlangıç-/Bitiş Noktalarını Düzenle",// ID_EDIT_TIMELINE_START_END_MARKER_TOOLTIP
        "Aralık",// ID_RANGE
        "Tüm",// ID_ALL
        "Zaman çizgisini başlangıç noktasını şimdiki zamana ayarlar.",// ID_SET_TIMELINE_STARTPOINT_TOOLTIP
        "Codec",// ID_CODEC
        "Değişiklikleri geri al",// ID_UNDO_CHANGES_TOOLTIP
        "Etkinleştir",// ID_ACTIVATE
        "Sil",// ID_DELETE
        "Video",// ID_VIDEOS
        "Çevrimiçi mağazaya",// ID_GO_TO_ONLINE_SHOP
        "Yüksek",// ID_HIGH
        "Kamera Tipi",// ID_CAMERA_TYPE
        "Kilidini aç",// ID_DO_UNLOCK
        "Sayısal klavye ile medya navigasyonu",// ID_MULTIMEDIA_NUMPAD_HELPTEXT
        "Bu özellik yalnızca genişletilmiş sürümde kullanılabilir.",// ID_IT_IS_ONLY_AVAILABLE_FOR_THE_EXTENDED_VERSION
        "Sonraki",// ID_NEXT_LABEL
        "Uygula",// ID_APPLY
        "Dosya seç",// ID_CHOOSE_FILE_PATH_LINK_LABEL
        "Dakika",// ID_MINUTES
        "Oluşturulacak Medya",// ID_MEDIA_TO_CREATE
        "Orta",// ID_MEDIUM
        "Histogram",// ID_HISTOGRAM
        "Hız",// ID_SPEED
        "Proje kaydet",// ID_SAVE_PLAYLIST
        "Düşük",// ID_LOW
        "Kod aracılığıyla etkinleştir",// ID_ACTIVATE_BY_CODE
        "Kapat",// ID_CLOSE
        "Geçersiz Etkinleştirme Kodu",// ID_INVALID_ACTIVATION_CODE
        "Son Dosyalar",// ID_RECENT_FILES
        "Yön",// ID_ORIENTATION
        "Uzun bir süre için daha fazla çevrimiçi doğrulama yoktu.\r\n      Bu nedenle, etkinleştirme şimdi ortaya çıkarıldı!",// ID_VERIFY_TIMEOUT_LONG_TEXT
        "Son",// ID_CUT_TIMELINE_ENDPOINT_TOOLTIP
        "Yükseklik",// ID_HEIGHT
        "Tarama Modu",// ID_SCAN_MODE
        "Açıklama",// ID_DESCRIPTION
        "Dosyalar",// ID_FILES
        "Açık tüm dosyaları ortak bir hedef dosyası olarak kaydet",// ID_SAVE_ALL_OPENED_FILES_AS_ONE_TARGET_FILE
        "Sol/Sağ",// ID_LEFTRIGHT
        "Çalışma Alanı",// ID_WORKSPACE
        "Video klibi özellikleri",// ID_CLIP_PROPERTIES
        "Devre dışı bırakma gerçekleştirilemedi.",// ID_COULD_NOT_PERFORM_DEACTIVATION
        "Ürün devre dışı bırakma",// ID_PRODUCT_DEACTIVATION
        "kopya olarak",// ID_AS_COPY
        "Pratik adaptasyonlar",// ID_PRACTICAL_ADAPTATIONS
        "Zamanın başlangıçtan mı yoksa sondan mı ölçüldüğünü belirtir.",// ID_SPECIFY_WHETHER_THE_TIME_IS_MEASURED_FROM_THE_BEGINNING_OR_END
        "Öğretici",// ID_TUTORIAL
        "Kesme Noktaları",// ID_CLIPPOINTS
        "Şimdi Yeniden Etkinleştir",// ID_IMMEDIATELY_REENABLE
        "Klasör ekle",// ID_ADD_FOLDER
        "Öğreticiler",// ID_TUTORIALS
        "Saatler",// ID_HOURS
        "Tamamlandı",// ID_DONE
        "Zaman çizelgesini küçült",// ID_TIMELINE_ZOOM_OUT_TOOLTIP
        "Bilgi",// ID_INFORMATION
        "Bu kullanma süresi dolduktan sonra, ürün artık kullanılamaz hale gelir.\r\n      Bunun önüne geçmek için kullanma süresini artırmak için sadece (1) düğmesine tıklamanız yeterlidir.",// ID_AFTER_USETIME_EXPIRES
        "Yeniden adlandır",// ID_RENAME
        "Bir Takım-Projesi kullanarak bu fonksiyon devre dışı bırakıldı.",// ID_THIS_FUNCTION_IS_DISABLED_USING_A_TEAM_PROJECT
        "Sol peda",// ID_LEFT_PEDAL
        "Optimize Edilmiş Medya",// ID_OPTIMIZE_MEDIA
        "Mevcut dosyayı kaydet",// ID_SAVE_CURRENT_FILE
        "Ses kullan",// ID_USE_AUDIO
        "Etkinleştirme kodu devre dışı bırakılarak serbest bırakılacaktır.\r\n      Daha sonra başka bir bilgisayarda kullanılabilir.",// ID_ACTIVATION_CODE_WILL_BE_RELEASED_AFTER_DEACTIVATION_TEXT
        "Boş",// ID_EMPTY
        "Kaynak dosyası",// ID_SOURCE_FILES
        "Çevrimiçi mağazaya girmek için (1) düğmesine tıklayın.\r\n      Daha fazla kullanım zamanı satın alın ve bu sayfaya geri dönün.\r\n      Son olarak işlemi bitirmek için düğmeye (2) basın.",// ID_AFTER_CHARGING_PLEASE_CLICK_BELOW_ITEM_2
        "Hedef dosya",// ID_TARGET_FILE
        "Yükleniyor",// ID_LOADING
        "Sadece çalışma alanı",// ID_WORKSPACE_ONLY
        "önerilen",// ID_RECOMMENDED
        "Kayıt tarihi",// ID_DATE_TIME
        "Adı",// ID_TITLELOCATION_NAME
        "İçe aktar",// ID_IMPORT
        "Tür",// ID_FILETYPE
        "Seçilmemiş öğeleri seçin",// ID_SELECT_UNCHECKED_ITEMS_TOOLTIP
        "Hedef klasöre ihtiyaç yok",// ID_NO_TARGET_FOLDER_NEEDED
        "Etkinleştirme gerçekleştirilemedi.",// ID_COULD_NOT_PERFORM_ACTIVATION
        "Görüntüleri birleştir",// ID_COMBINE_VIDEOS
        "Etkinleştirme kodu, demo sürümünü tam sürüme açar.",// ID_ACTIVATION_UNLOCK_DETAILS_TEXT
        "Zaman çizelgeleri",// ID_TIMELINES
        "Sonra hatırlat",// ID_REMIND_ME_LATER
        "Ek bilgiyi göster",// ID_IV_DIAG_MORE
        "Düzenle",// ID_EDIT
        "Aygıt",// ID_HARDWARE
        "Mıknatıslı tutucu kipi",// ID_TIMELINE_DRAG_SNAP_MODE_MAGNET
        "daha küçük dosya boyutu",// ID_SMALLER_FILESIZE
        "Kes",// ID_CUT
        "Yükleme başarısız oldu",// ID_LOAD_FAILED
        "Klasör mevcut değil",// ID_FOLDER_NOT_EXISTS
        "Biçim ayarlarını düzenle",// ID_CHECK_FORMAT_SETTINGS_TOOLTIP
        "Medyayı dışa aktar",// ID_EXPORT_MEDIA_BUTTON
        "Medya Dışa Aktar",// ID_EXPORT_TOOLTIP
        "Etkinleştir",// ID_ACTIVATION
        "Zaman Çizelgesi Yakınlaştırma",// ID_TIMELINE_ZOOM_IN_TOOLTIP
        "Dosya Adı",// ID_FILENAME
        "Renk Uzayı",// ID_COLOR_SPACE
        "Geri al",// ID_UNDO
        "Hedef yol henüz belirlenmedi!",// ID_TARGET_PATH_NOT_SET
        "Pedal sallanması",// ID_PEDAL_SHAKE
        "Giriş aygıtı etkin değil!",// ID_NO_INPUT_DEVICES_ENABLED
        "Oynat",// ID_PLAY
        "Kapat",// ID_CLOSE_TOOLTIP
        "Renk",// ID_COLOR
        "Dosya tarihini saklayın",// ID_KEEP_FILE_DATE
        "Süre",// ID_LENGTH
        "Kopyala",// ID_COPY
        "Video",// ID_VIDEO
        "Başarıyla devre dışı bırakıldı",// ID_SUCCESSFULLY_DEACTIVATED_TEXT
        "Özellik yalnızca ürün etkinleştirildikten sonra kullanılabilir.",// ID_THE_FUNCTION_IS_ONLY_AVAILABLE_WHEN_THE_PRODUCT_IS_ENABLED
        "Boylam",// ID_LONGITUDE
        "Üst/Alt",// ID_TOPBOTTOM
        "Medya Bölmesi",// ID_MEDIA_BIN
        "Kaydetme",// ID_SAVE_LOG
        "Önceki anahtar kareye git",// ID_GOTO_PREV_KEYFRAME_TOOLTIP
        "Kalite",// ID_QUALITY
        "Göster",// ID_VIEW
        "Medya dosyalarını içe aktar",// ID_IMPORT_MEDIA_FILES_TOOLTIP
        "Otomatik",// ID_AUTO
        "Sonucu görüntüle",// ID_VIEW_RESULT
        "Tüm Ortam Kutusu Öğelerini Dışa Aktar",// ID_EXPORT_MEDIABIN_ITEMS_TOOLTIP
        "Seçili öğeleri seçin",// ID_SELECT_CHECKED_ITEMS_TOOLTIP
        "Zaman çizelgesi zaman aralığının görselleştirilmesiyle",// ID_TIMELINE_WITH_VISUALIZATION_OF_TIMERANGE
        "Kaynak Yolu",// ID_SOURCE_PATH
        "Devre Dışı",// ID_DISABLED
        "Medya dosyası",// ID_MEDIA_FILE
        "Yeniden etkinleştirme gerekli",// ID_RESTART_REQUIRED
        "Video Kesme",// ID_VIDEO_TRIM
        "Kaydet",// ID_SAVE_TOOLTIP
        "Fonksiyon, mantıksal bir kriter tarafından engellendi!\r\n      Sebep şu olabilir:",// ID_FUNCTION_BLOCKED_BY_LOGIC_STANDARDS
        "Trimleme sonunu mevcut zamana ayarla",// ID_SET_CLIP_ENDPOINT_TOOLTIP
        "Güncelleme mevcut",// ID_UPDATE_AVAILABLE
        "Demo Sürümü ile devam et",// ID_CONTINUE_WITH_DEMO_VERSION
        "Medya İçe Aktar",// ID_IMPORT_MEDIA_BUTTON
        "Yardım",// ID_HELP
        "Atama",// ID_ASSIGNMENT
        "Dışa aktar",// ID_EXPORT_TOOLTIP
        "Şimdiki zamana kesme başlangıcını ayarla",// ID_SET_CLIP_STARTPOINT_TOOLTIP
        "Sahne Tespiti",// ID_SCENE_DETECTION
        "Çalışma alanı içindeki tüm kareleri sil.",// ID_REMOVE_ALL_KEYFRAMES_TOOLTIP
        "Düzen",// ID_LAYOUT
        "Sıfırla",// ID_RESET
        "Yeni proje",// ID_NEW_PLAYLIST
        "Ses",// ID_AUDIO_LABEL
        "TAMAM",// ID_OK
        "Ek olarak kaydı bir PDF dosyası olarak kaydet",// ID_SAVE_LOG_AS_PDF_TOOLTIP
        "Kendi özel kare hızınızı kullanın",// ID_FRAMERATE_CUSTOMIZE
        "« Geri",// ID_BACK
        "Çalışma alanında anahtar kareleri yok.",// ID_NO_KEYFRAMES_IN_WORKSPACE
        "Ayarlar",// ID_SETTINGS_TOOLTIP
        "Başka bir Dizine Dosyaları Aktar",// ID_EXPORT_FILES_TO_OTHER_DIRECTORY_TOOLTIP
        "Kalan süre",// ID_REMAINING_TIME
        "Açık dosya(ları) aynı isimli yeni bir klasöre kaydet",// ID_SAVE_OPENED_FILE_IN_NEW_FOLDER_WITH_SAME_NAME
        "Belirsiz Değer",// ID_BLUR_LEVEL
        "Başarıyla kilidi açıldı!",// ID_SUCCESSFULLY_ACTIVATED_TEXT
        "Demo Sürümünde yalnızca 10 saniye video aktarılabilir.",// ID_THE_DEMO_ONLY_PERMITS_EXPORT_OF_TWO_SECONDS
        "Proje farklı kaydet",// ID_SAVE_PLAYLIST_AS
        "Stil",// ID_STYLE
        "Konteyner",// ID_CONTAINER
        "İkinci Video",// ID_SECOND_VIDEO
      };
    }

    /// <summary>
    /// Returns the Russian texts, the third array with the same 294 identifiers in the same order.
    /// For example, index 0 is "Восстановить изменения" for ID_RESET_CHANGES_TOOLTIP, index 19 is
    /// "Отмена" for ID_CANCEL, and index 293 is "Второе видео" for ID_SECOND_VIDEO. The repeated
    /// identifiers, ID_VIDEO and ID_EXPORT_TOOLTIP, sit at the same two positions as in the other
    /// languages.
    /// </summary>
    private static String[] CreateTextArray_ru()
    {
      // A new array is allocated for each call, as in the other two methods. Quoted button names
      // inside strings are escaped as \", as in "Загрузить" and "Сохранить". Continuation lines in
      // multi-line messages start after \r\n with six spaces that are shown as part of the text.
      // The "Восстановить \"{0}\" пресеты" entry keeps the {0} format item, which must stay
      // unchanged for composite formatting to fill it.
      return new String[]
      {
        "Восстановить изменения",// ID_RESET_CHANGES_TOOLTIP
        "Время использования скоро закончится",// ID_USE_TIME_SOON_ENDS
        "Дополнительно",// ID_EXTRAS
        "Сферический",// ID_SPHARIC
        "Ширина",// ID_WIDTH
        "Приобрести полную версию",// ID_BUY_FULL_VERSION
        "Не установлен необходимый аудио/видео кодек.\r\n      Пожалуйста, нажмите OK, чтобы установить рекомендуемый пакет кодеков.",// ID_NO_CODEC_INSTALLED
        "Использовать настраиваемый размер",// ID_USE_CUSTOM_SIZE
        "Использовать видео",// ID_USE_VIDEO
        "Введите код активации",// ID_ENTER_ACTIVATION_CODE
        "Загрузка",// ID_LOAD
        "Импорт проекта команды",// ID_IMPORT_TEAM_PROJECT
        "Колесо мыши перемещает временные коды вперед",// ID_MOUSE_WHEEL_FORWARD_NAVIGATION_TOOLTIP
        "История версий",// ID_VERSION_HISTORY
        "Увеличить скорость",// ID_INCREASE_SPEED
        "Далее »",// ID_NEXT
        "Создать командный проект",// ID_CREATE_TEAM_PROJECT
        "Перетащите медиафайл в черную область\r\n      или щелкните здесь, чтобы открыть медиафайл",// ID_DRAG_MEDIA_HERE_OR_CLICK
        "Готовые медиа",// ID_MEDIA_POOL
        "Отмена",// ID_CANCEL
        "Установить начальную точку рабочей области в текущее время",// ID_SET_WORKSPACE_STARTPOINT_TOOLTIP
        "Устройство ввода",// ID_INPUT_DEVICE
        "Текущий выбранный режим экспорта создаст отдельный видеофайл для каждого видеоклипа при запуске процесса экспорта.\r\n\r\n      Следует ли предварительно выбрать режим экспорта, чтобы создать все текущие видеоклипы в качестве одного общего видеофайла?",// ID_EXPORT_CONFIRM_BODY
        "Устанавливает конечную точку временной шкалы на текущее время.",// ID_SET_TIMELINE_ENDPOINT_TOOLTIP
        "Добавить проект",// ID_ADD_PROJECT
        "Если проблема не исчезает, пожалуйста, свяжитесь с вашим продавцом или\r\n      customerservice@vendor.example и сообщите нам детали вашей покупки.",// ID_IF_PROBLEM_OCCURRED_PLEASE_CONTACT_SELLER
        "Установить конечную точку рабочей области в текущее время",// ID_SET_WORKSPACE_ENDPOINT_TOOLTIP
        "Всего медиа",// ID_TOTAL_MEDIA
        "Текущее состояние устройства",// ID_CURRENT_DEVICE_STATUS
        "Скорость воспроизведения\r\n\r\n      Клик: увеличить\r\n      Shift+Клик: уменьшить\r\n      Ctrl+Клик: нормально",// ID_PLAYBACK_SPEED_TOOL_TIP
        "Размер",// ID_SIZE
        "Не удалось установить соединение с www.vendor.example\r\n      Рекомендации:\r\n      - Проверьте настройки вашего брандмауэра.",// ID_NO_CONNECTION_TO_WEBSITE
        "Перейти к следующему ключевому кадру",// ID_GOTO_NEXT_KEYFRAME_TOOLTIP
        "Межзрачковое расстояние",// ID_DISTANCE_BETWEEN_EYES
        "Двойной щелчок для отображения сообщения",// ID_NEW_MESSAGES_INFO2
        "Фильтр",// ID_FILTER
        "Хронология",// ID_TIMELINE
        "Увеличьте время использования",// ID_GET_MORE_TIME
        "Активация скоро истечет без онлайн-подтверждения.",// ID_TIME_SOON_EXPIRES_TEXT
        "Установить",// ID_SET
        "Включить/отключить ключевые кадры",// ID_TIMELINE_TOOL_ENABLE_KEYFRAMES
        "Отключить",// ID_DEACTIVATE
        "Исходные файлы",// ID_SOURCE_CODE
        "После запуска всегда открывать",// ID_OPEN_ALWAYS_AFTER_START
        "Кадры",// ID_FRAMES
        "путем перезаписи",// ID_BY_OVERWRITING
        "Добавить предустановку",// ID_ADD_PRESET
        "Очистить",// ID_EFFECT_CLEAR
        "Экспортирует только временной диапазон, ограниченный рабочей областью.",// ID_EXPORT_ROILIMITED_RANGE_TOOLTIP
        "больший размер файла",// ID_LARGER_FILESIZE
        "Новый",// ID_NEW
        "Повтор проигрывания",// ID_PLAYBACK_LOOP
        "Истекло время использования.\r\n      Продолжайте чтение, чтобы узнать, как продолжить использование продукта.",// ID_USE_TIME_ENDED_TEXT
        "Очистить медиа-хранилище",// ID_MEDIA_BIN_CLEAR
        "Печать",// ID_PRINT
        "Некоторые медиафайлы не могут быть найдены.\r\n      Вы можете исправить это, выбрав альтернативный путь.",// ID_PLAYLIST_FILES_MISSING_TEXT
        "Повторить",// ID_REDO
        "Создание резервных копий проектов",// ID_CREATE_BACKUP_FILES_FOR_PROJECT_TOOLTIP
        "Просмотр исходного видео",// ID_VIEW_ORIGINAL_VIDEO_TOOLTIP
        "Выберите формат, в котором будет экспортироваться медиа-контент",// ID_SELECT_FORMAT_FOR_EXPORT_MEDIA_TOOLTIP
        "Скачать установщик",// ID_DOWNLOAD_SETUP
        "Диапазон цветов",// ID_COLOR_RANGE
        "Режим отображения временной шкалы",// ID_TIMELINE_DISPLAY_MODE
        "Интервал сохранения",// ID_AUTO_SAVE_INTERVAL
        "Попробуйте активировать сейчас",// ID_TRY_ACTIVATION_NOW
        "После этого возьмите USB-флешку и перейдите к онлайн-компьютеру.\r\n      На флешке вы найдете папку с названием продукта.\r\n      Запустите программу проверки и дождитесь ее завершения.\r\n      Затем возьмите USB-флешку и вернитесь к этому компьютеру.\r\n      Наконец, нажмите кнопку \"Загрузить\", чтобы завершить процедуру.",// ID_THEN_PICK_UP_USB_MEMORY_STICK_AND_GO_TO_ONLINE_COMPUTER
        "Свойства",// ID_PROPERTIES
        "Настройка",// ID_SETTINGS
        "Вертикальное сравнение",// ID_VERTICAL_COMPARE
        "Скорость",// ID_FRAMERATE
        "Пропустить",// ID_SKIP
        "Заголовок",// ID_TITLE
        "Папка",// ID_FOLDER
        "Аудио",// ID_AUDIO
        "Секунды",// ID_SECONDS
        "Время использования продукта истекло.",// ID_PRODUCT_USE_TIME_EXPRIRED
        "Удерживать позицию в рабочей области.",// ID_KEEP_POSITION_IN_WORKSPACE
        "Выбрать папку",// ID_CHOOSE_FOLDER_TOOLTIP
        "Безопасная зона",// ID_SAFE_AREA
        "Имя",// ID_NAME
        "Щелкните здесь, чтобы перейти в интернет-магазин...",// ID_TEXT_CLICK_HERE_INTERNETSHOP
        "Сохранить открытый файл (файлы) в той же папке с суффиксом имени",// ID_SAVE_OPENED_FILE_WITH_NAME_PLACEHOLDER
        "вычислительно интенсивный",// ID_COMPUTER_HEAVY
        "Вставьте ключевые кадры на границах рабочей области.",// ID_INSERT_KEYFRAMES_AT_BOUNDARIES_TOOLTIP
        "Процедура оффлайн-активации позволяет активировать и деактивировать продукт с использованием другого компьютера. Это единственный способ активации продукта, если ваш компьютер не подключен к интернету.\r\n\r\n      Сначала нажмите кнопку \"Сохранить\", и необходимые файлы будут сохранены на USB-накопитель.\r\n      (Также можно выбрать другое устройство для хранения.)",// ID_OFFLINE_INFO
        "Использование стандартных частот кадров",// ID_USE_STANDARD_FRAMERATE
        "Кликните, чтобы воспроизвести",// ID_TIMELINE_PLAY_TOOLTIP
        "Открыть проект",// ID_OPEN_PLAYLIST
        "Ошибка",// ID_ERROR
        "Выделить все",// ID_SELECT_ALL
        "Добавить / Удалить ключевой кадр",// ID_TIMELINE_TOOL_ADD_REMOVE_KEYFRAME
        "Путь к папке",// ID_PATH
        "Динамика",// ID_DYNAMIC
        "Безымянный график",// ID_UNNAMEND_TIMELINE
        "Режим обрезки\r\n      Активировано:\r\n\r\n      Редактирование точек входа и выхода видео.\r\n      Длительность видео может быть изменена.\r\n      Не активировано:\r\n\r\n      Выбор точек области входа и выхода.\r\n      Длительность видео не меняется.\r\n      Для лучшего обзора используется только выбранный диапазон видео.\r\n      Линия времени обрезается до точек входа и выхода видео.",// ID_WORKSPACE_MENU_RESTRICT_TO_STARTENDTIMECODE_INFO
        "Во время импорта видео обнаруживаются изменения сцены.\r\n      Каждая сцена сохраняется как видеоклип.",// ID_SCENE_DETECTION_TOOLTIP
        "Экспорт медиа",// ID_EXPORT_MEDIA
        "Нет новых сообщений",// ID_NEW_MESSAGES_TIMER
        "Сообщения",// ID_MESSAGES_CENTER
        "Шифрование",// ID_ENCRYPTION
        "Не выбраны редактируемые слои.",// ID_NO_EDITABLE_LAYERS
        "Правая педаль",// ID_RIGHT_PEDAL
        "Файл не существует",// ID_FILE_NOT_EXISTS
        "Файл",// ID_IMPORT_FILES
        "Добавить временную шкалу",// ID_ADD_TIMELINE
        "Экспортировать все выбранные медиа из медиа-корзины в один файл.",// ID_EXPORT_SELECTED_ITEMS_TO_ONE_FILE_TOOLTIP
        "Вставить",// ID_PASTE
        "Этот код уже активирован на другом компьютере.\r\n      Он может быть использован здесь только после деактивации на другом компьютере.",// ID_ACTIVATION_CODE_ALREADY_ACTIVATED_ON_ANOTHER_MACHINE_INFO
        "Видео",// ID_VIDEO
        "Вырезает видеоклип в текущий момент времени.\r\n\r\n      При условии, что маркер времени находится в области обрезки.",// ID_CUT_TIMELINE_TOOLTIP
        "Папка назначения для процесса экспорта",// ID_EXPORT_TARGET_FOLDER_TOOLTIP
        "Файлы назначения",// ID_TARGET_FILES
        "Изображение",// ID_IMAGES
        "Редактировать эффекты",// ID_EDIT_EFFECTS
        "Сохранить",// ID_SAVE
        "В исходную папку",// ID_TO_SOURCE_FOLDER
        "Пароль",// ID_PASSWORD
        "Обновить пресет",// ID_UPDATE_PRESET
        "Смещение времени",// ID_TIME_OFFSET
        "Отключено",// ID_DISABLE
        "Лицензия активируется производителем.\r\n      Устанавливается соединение с сайтом www.vendor.example.\r\n      Возможно, вам потребуется разрешение на вашем брандмауэре.",// ID_LICENSE_ACTIVATION_COMPLETED_TEXT
        "Формат",// ID_FORMAT
        "Вход",// ID_CUT_TIMELINE_STARTPOINT_TOOLTIP
        "Пожалуйста, проверьте следующее:\r\n      Вы выполнили программу проверки с USB-накопителя?\r\n      USB-накопитель снова подключен к этому компьютеру?",// ID_ACTIVATION_ERROR_PLEASE_CHECK_HTML
        "Картирование",// ID_MAPPING
        "Горизонтальное сравнение",// ID_HORIZONTAL_COMPARE
        "Сведения о временной шкале",// ID_TIMELINE_DETAILS
        "Восстановить \"{0}\" пресеты",// ID_RESTORE_PLACEHOLDER_PRESETS_TOOLTIP
        "Включить",// ID_ENABLE
        "Отметка времени оригинального видео также используется для нового видео.",// ID_TIMESTAMP_FROM_SOURCE_MEDIA
        "Путь резервного копирования",// ID_BACKUP_PATH
        "Пресеты",// ID_PRESETS
        "Формирование кадров",// ID_FRAMEWRAPPER
        "Широта",// ID_LATITUDE
        "Стандартный",// ID_STANDARD
        "Использовать исходную частоту кадров",// ID_USE_SOURCE_FRAMERATE
        "Редактирование начальной и конечной точек таймлайна",// ID_EDIT_TIMELINE_START_END_MARKER_TOOLTIP
        "Диапазон",// ID_RANGE
        "Все",// ID_ALL
        "Устанавливает начальную точку временной шкалы на текущее время.",// ID_SET_TIMELINE_STARTPOINT_TOOLTIP
        "Кодек",// ID_CODEC
        "Отменить изменения",// ID_UNDO_CHANGES_TOOLTIP
        "Активировать",// ID_ACTIVATE
        "Удалить",// ID_DELETE
        "Видео",// ID_VIDEOS
        "В интернет-магазин",// ID_GO_TO_ONLINE_SHOP
        "Высокое",// ID_HIGH
        "Тип камеры",// ID_CAMERA_TYPE
        "Разблокировать",// ID_DO_UNLOCK
        "Мультимедийная навигация с помощью цифровой клавиатуры",// ID_MULTIMEDIA_NUMPAD_HELPTEXT
        "Эта функция доступна только в расширенной версии.",// ID_IT_IS_ONLY_AVAILABLE_FOR_THE_EXTENDED_VERSION
        "Следующий",// ID_NEXT_LABEL
        "Применить",// ID_APPLY
        "Выбрать файл",// ID_CHOOSE_FILE_PATH_LINK_LABEL
        "Минуты",// ID_MINUTES
        "Создаваемые медиа",// ID_MEDIA_TO_CREATE
        "Средний",// ID_MEDIUM
        "Гистограмма",// ID_HISTOGRAM
        "Скорость",// ID_SPEED
        "Сохранить проект",// ID_SAVE_PLAYLIST
        "Низкое",// ID_LOW
        "Активировать через код",// ID_ACTIVATE_BY_CODE
        "Закрыть",// ID_CLOSE
        "Неверный код активации",// ID_INVALID_ACTIVATION_CODE
        "Недавние файлы",// ID_RECENT_FILES
        "Ориентация",// ID_ORIENTATION
        "Долгое время не было онлайн-проверки.\r\n      Поэтому активация теперь открыта!",// ID_VERIFY_TIMEOUT_LONG_TEXT
        "Конец",// ID_CUT_TIMELINE_ENDPOINT_TOOLTIP
        "Высота",// ID_HEIGHT
        "Режим сканирования",// ID_SCAN_MODE
        "Описание",// ID_DESCRIPTION
        "Файлы",// ID_FILES
        "Сохранить все открытые файлы в один общий файл назначения",// ID_SAVE_ALL_OPENED_FILES_AS_ONE_TARGET_FILE
        "Лево/Право",// ID_LEFTRIGHT
        "Рабочая область",// ID_WORKSPACE
        "Свойства видеоклипа",// ID_CLIP_PROPERTIES
        "Деактивация не может быть выполнена.",// ID_COULD_NOT_PERFORM_DEACTIVATION
        "Деактивация продукта",// ID_PRODUCT_DEACTIVATION
        "как копия",// ID_AS_COPY
        "Практические адаптации",// ID_PRACTICAL_ADAPTATIONS
        "Определяет, измеряется ли время от начала или от конца.",// ID_SPECIFY_WHETHER_THE_TIME_IS_MEASURED_FROM_THE_BEGINNING_OR_END
        "Учебное пособие",// ID_TUTORIAL
        "Точки обрезки",// ID_CLIPPOINTS
        "Активировать сейчас",// ID_IMMEDIATELY_REENABLE
        "Добавить папку",// ID_ADD_FOLDER
        "Учебники",// ID_TUTORIALS
        "Часы",// ID_HOURS
        "Завершить",// ID_DONE
        "Уменьшить масштаб временной шкалы",// ID_TIMELINE_ZOOM_OUT_TOOLTIP
        "Информация",// ID_INFORMATION
        "После истечения срока использования продукт больше нельзя использовать.\r\n      Чтобы предотвратить это, просто нажмите кнопку (1), чтобы увеличить время использования.",// ID_AFTER_USETIME_EXPIRES
        "Переименовать",// ID_RENAME
        "Эта функция отключается при использовании командного проекта.",// ID_THIS_FUNCTION_IS_DISABLED_USING_A_TEAM_PROJECT
        "левая педаль",// ID_LEFT_PEDAL
        "Оптимизированные медиа",// ID_OPTIMIZE_MEDIA
        "Сохранить текущий файл",// ID_SAVE_CURRENT_FILE
        "Использовать аудио",// ID_USE_AUDIO
        "Код активации будет освобожден при отключении.\r\n      После этого его можно будет использовать на другом компьютере.",// ID_ACTIVATION_CODE_WILL_BE_RELEASED_AFTER_DEACTIVATION_TEXT
        "Пусто",// ID_EMPTY
        "Исходный файл",// ID_SOURCE_FILES
        "Нажмите кнопку (1), чтобы перейти в интернет-магазин.\r\n      Приобретите больше времени использования и вернитесь на эту страницу.\r\n      Наконец, нажмите кнопку (2), чтобы завершить процесс.",// ID_AFTER_CHARGING_PLEASE_CLICK_BELOW_ITEM_2
        "Файл назначения",// ID_TARGET_FILE
        "Загрузка",// ID_LOADING
        "Только рабочая область",// ID_WORKSPACE_ONLY
        "рекомендуется",// ID_RECOMMENDED
        "Дата записи",// ID_DATE_TIME
        "Имя",// ID_TITLELOCATION_NAME
        "Импорт",// ID_IMPORT
        "Тип",// ID_FILETYPE
        "Выбрать невыбранные элементы",// ID_SELECT_UNCHECKED_ITEMS_TOOLTIP
        "Папка назначения не требуется",// ID_NO_TARGET_FOLDER_NEEDED
        "Невозможно выполнить активацию.",// ID_COULD_NOT_PERFORM_ACTIVATION
        "Объединить видео",// ID_COMBINE_VIDEOS
        "Код активации разблокирует демо-версию и превратит ее в полную версию.",// ID_ACTIVATION_UNLOCK_DETAILS_TEXT
        "Хронологии",// ID_TIMELINES
        "Напомнить мне позже",// ID_REMIND_ME_LATER
        "Показать дополнительную судебно-следственную информацию",// ID_IV_DIAG_MORE
        "Редактировать",// ID_EDIT
        "Устройство",// ID_HARDWARE
        "Режим магнитной привязки",// ID_TIMELINE_DRAG_SNAP_MODE_MAGNET
        "меньший размер файла",// ID_SMALLER_FILESIZE
        "Вырезать",// ID_CUT
        "Не удалось загрузить",// ID_LOAD_FAILED
        "Папка не существует",// ID_FOLDER_NOT_EXISTS
        "Редактировать настройки формата",// ID_CHECK_FORMAT_SETTINGS_TOOLTIP
        "Экспорт медиа",// ID_EXPORT_MEDIA_BUTTON
        "Экспорт медиа",// ID_EXPORT_TOOLTIP
        "Активировать",// ID_ACTIVATION
        "Увеличить масштаб линии времени",// ID_TIMELINE_ZOOM_IN_TOOLTIP
        "Имя файла",// ID_FILENAME
        "Цветовое пространство",// ID_COLOR_SPACE
        "Отменить",// ID_UNDO
        "Путь назначения еще не задан!",// ID_TARGET_PATH_NOT_SET
        "Качание педали",// ID_PEDAL_SHAKE
        "Нет активированных устройств ввода!",// ID_NO_INPUT_DEVICES_ENABLED
        "Воспроизведение",// ID_PLAY
        "Закрыть",// ID_CLOSE_TOOLTIP
        "Цвет",// ID_COLOR
        "Сохранить дату файла",// ID_KEEP_FILE_DATE
        "Продолжительность",// ID_LENGTH
        "Копировать",// ID_COPY
        "Видео",// ID_VIDEO
        "Успешно деактивирован",// ID_SUCCESSFULLY_DEACTIVATED_TEXT
        "Функция доступна только после активации продукта.",// ID_THE_FUNCTION_IS_ONLY_AVAILABLE_WHEN_THE_PRODUCT_IS_ENABLED
        "Долгота",// ID_LONGITUDE
        "Верх/Низ",// ID_TOPBOTTOM
        "Медиабиблиотека",// ID_MEDIA_BIN
        "Сохранить лог",// ID_SAVE_LOG
        "Перейти к предыдущему ключевому кадру",// ID_GOTO_PREV_KEYFRAME_TOOLTIP
        "Качество",// ID_QUALITY
        "Показать",// ID_VIEW
        "Импортировать медиафайлы",// ID_IMPORT_MEDIA_FILES_TOOLTIP
        "Автоматический",// ID_AUTO
        "Просмотр результата",// ID_VIEW_RESULT
        "Экспортировать все элементы Медиа-бина",// ID_EXPORT_MEDIABIN_ITEMS_TOOLTIP
        "Выбрать отмеченные элементы",// ID_SELECT_CHECKED_ITEMS_TOOLTIP
        "Линия времени с визуализацией временного промежутка",// ID_TIMELINE_WITH_VISUALIZATION_OF_TIMERANGE
        "Исходный путь",// ID_SOURCE_PATH
        "Отключить",// ID_DISABLED
        "Медиафайл",// ID_MEDIA_FILE
        "Требуется реактивация",// ID_RESTART_REQUIRED
        "Обрезка видео",// ID_VIDEO_TRIM
        "Сохранить",// ID_SAVE_TOOLTIP
        "Функция была заблокирована по логическому критерию!\r\n\r\n      Причиной может быть:",// ID_FUNCTION_BLOCKED_BY_LOGIC_STANDARDS
        "Установить конец обрезки на текущее время",// ID_SET_CLIP_ENDPOINT_TOOLTIP
        "Доступно обновление",// ID_UPDATE_AVAILABLE
        "Продолжить с демо-версией",// ID_CONTINUE_WITH_DEMO_VERSION
        "Импорт медиа",// ID_IMPORT_MEDIA_BUTTON
        "Помощь",// ID_HELP
        "Назначение",// ID_ASSIGNMENT
        "Экспорт",// ID_EXPORT_TOOLTIP
        "Установить начало обрезки на текущее время",// ID_SET_CLIP_STARTPOINT_TOOLTIP
        "Обнаружение сцен",// ID_SCENE_DETECTION
        "Удалить все ключевые кадры в рабочей области.",// ID_REMOVE_ALL_KEYFRAMES_TOOLTIP
        "Раскладка",// ID_LAYOUT
        "Сбросить",// ID_RESET
        "Новый проект",// ID_NEW_PLAYLIST
        "Аудио",// ID_AUDIO_LABEL
        "Ok",// ID_OK
        "Сохранять журнал дополнительно в виде PDF-файла",// ID_SAVE_LOG_AS_PDF_TOOLTIP
        "Использование собственной / настраиваемой частоты кадров",// ID_FRAMERATE_CUSTOMIZE
        "« Назад",// ID_BACK
        "В рабочей области нет ключевых кадров.",// ID_NO_KEYFRAMES_IN_WORKSPACE
        "Настройки",// ID_SETTINGS_TOOLTIP
        "Экспорт файлов в другую директорию",// ID_EXPORT_FILES_TO_OTHER_DIRECTORY_TOOLTIP
        "Оставшееся время",// ID_REMAINING_TIME
        "Сохранить открытый(е) файл(ы) в новую папку с таким же именем",// ID_SAVE_OPENED_FILE_IN_NEW_FOLDER_WITH_SAME_NAME
        "Неоднозначное значение",// ID_BLUR_LEVEL
        "Успешно разблокировано!",// ID_SUCCESSFULLY_ACTIVATED_TEXT
        "В демо-версии можно экспортировать только 10 секунд видео.",// ID_THE_DEMO_ONLY_PERMITS_EXPORT_OF_TWO_SECONDS
        "Сохранить проект как",// ID_SAVE_PLAYLIST_AS
        "Стиль",// ID_STYLE
        "Контейнер",// ID_CONTAINER
        "Второе видео",// ID_SECOND_VIDEO
      };
    }
  }
}
