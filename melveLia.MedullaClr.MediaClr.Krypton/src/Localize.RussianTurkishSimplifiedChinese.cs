using System;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public static partial class Localize
    {
        /// <summary>
        /// Returns the Simplified Chinese texts as one ordered array, with one entry per position.
        /// The trailing comment on each entry gives the English meaning of that slot, so a row can
        /// be matched with the same row in the other languages.
        /// </summary>
        static string[] CreateTextArray_zhcn()
        {
            // A new array is built on every call, so changing the returned array has no effect on
            // a later call.
            return new string[] {
                "恢复更改", // 239 Recover Changes
                "使用时间即将结束", // 176 Usage time expires soon
                "额外", // 278 extra
                "球形", // 53 spherical
                "宽度", // 43 width
                "购买完整版", // 1008 Buy full version
                "未安装所需的音频/视频解码器。\r\n      请单击“确定”安装推荐的解码包。", // 433 Not all required audio/video codecs are installed.\r\n      Please click OK to install the recommended codec package.
                "使用自定义大小", // 315 use custom size
                "使用视频", // 287 use video
                "输入激活码", // 1006 Enter activation code
                "加载", // 355 Load
                "导入团队项目", // 978 Import team-project
                "鼠标滚轮向前移动时间码", // 251 Mouse wheel moves the timecodes forward
                "版本历史", // 182 Version history
                "增加速度", // 607 Increase speed
                "下一步 »", // 203 Next »
                "创建团队项目", // 976 Create team-project
                "将媒体拖至黑色区域或\r\n      单击此处打开媒体", // 70 Drag media to the black area or\r\n      click here to open media
                "就绪的媒体", // 607 Ready media
                "取消", // 187 Cancel
                "在当前时间段中设置工作区开始点", // 472 set workspace start point in current time
                "输入设备", // 184 Input Device
                "当前选择的导出模式会在开始导出过程时为每个视频剪辑创建一个单独的视频文件。\r\n\r\n      是否应该预选导出模式以将所有当前视频剪辑创建为一个公共视频文件？", // 385 The currently selected export mode will create a separate video file for each video clip when you start the export process.\r\n\r\n      Should the export mode be preselected to create all current video clips as one common video file?
                "将时间轴结束点设置为当前时间。", // 616 Sets the timeline end point to the current time.
                "添加项目", // 238 add project
                "下场优先", // 672 lower field first
                "如果问题仍然存在，请联系经销商或\r\n      Customerservice@melvelia.com 并告诉我们\r\n      您的购买详情。", // 402 If the problem persists please ask your dealer or customer service and tell us your purchase details.
                "在当前时间段中设置工作区结束点", // 261 set workspace end point in current time
                "全部媒体", // 369 All media
                "当前设备状态", // 69 Current device status
                "播放速度\r\n\r\n      单击：增加\r\n      Shift+单击：减少\r\n      Ctrl+单击：正常", // 235 Playback speed\r\n\r\n      click: increase\r\n      Shift+click: decrease\r\n      Ctrl+click: normal
                "大小", // 32 size
                "无法建立到 www.melvelia.de 的连接。\r\n      请检查\r\n      - 您的防火墙中对此程序的设置。", // 367 The connection to the server could not be established.\r\n      Please check\r\n      - the settings for this program in your firewall.
                "转到下一个关键帧", // 227 Go to the next keyframe
                "瞳距", // 339 Interpupillary distance
                "双击显示消息", // 160 double click to show message
                "过滤器", // 166 filter
                "时间线", // 270 timeline
                "获取更多使用时间", // 365 Get more usage time
                "没有在线验证，认证即将到期。", // 143 There was no online verification for a long time, activation is about to expire.
                "设置", // 149 Adjust
                "启用/禁用关键帧", // 296 Activate / disable keyframes
                "停用", // 592 Deactivate
                "源代码", // 72 Source
                "启动后总是打开", // 182 Always open after starting
                "帧", // 37 Frames
                "通过覆盖", // 441 by overwriting
                "添加预设", // 234 add preset
                "清除", // 357 Clear
                "仅导出由工作区域限制的时间范围。", // 423 Only export the time range limited by the work area.
                "扫描模式", // 301 Scanning mode
                "较大的文件", // 275 larger file size
                "新增", // 328 New
                "重复播放", // 190 Repeat playback
                "使用时间已到期。\r\n      请继续阅读以了解如何继续使用产品。", // 342 Usage time is expired.\r\n      Please continue reading to find out how it is possible to continue using the product.
                "清理媒体库", // 880 Clean up media-bin
                "打印", // 195 Print
                "找不到一些媒体文件。\r\n      您可以通过选择替代路径来解决此问题。", // 274 Some media files can not be found.\r\n      You can fix this by choosing an alternative path.
                "重做", // 286 restore changes
                "创建项目备份文件", // 223 create project backup files
                "查看原始视频", // 407 preview original video
                "选择要将媒体导出的格式", // 83 Select the format in which the media is to be exported.
                "下载安装程序", // 341 Download the installer
                "色彩范围", // 428 Color space
                "时间轴显示模式", // 101 Timeline display mode
                "保存间隔", // 257 save intervall
                "立即尝试激活", // 449 Try to activate now
                "然后，拿起 USB 随身设备，前往联机电脑。\r\n      在设备上，您会找到一个以产品名称命名的文件夹。\r\n      运行验证程序，并等待其完成。\r\n      接下来，拿起 USB 随身设备并返回此电脑。\r\n      最后，按下“加载”按钮以完成该过程。", // 387 After that, take the USB memory and go to the Internet-connected computer.\r\n      On the storage device you will find a folder with the name of the product.\r\n      Run the Verification-program and wait until it has finished.\r\n      Then take the USB memory and come back to this computer.\r\n      Finally, press the \"Load\" button to complete the process.
                "属性", // 181 property
                "设置", // 327 setup
                "垂直对比", // 70 vertical contrast
                "帧率", // 797 Frame rate
                "跳过", // 119 skip
                "标题", // 70 headline
                "文件夹", // 329 folder
                "音频", // 217 Audio
                "秒", // 369 Seconds
                "产品使用时间已到期。", // 1017 Product usage time has expired.
                "在工作区内保持位置。", // 256 keep position within the work area.
                "选择文件夹", // 164 select folder
                "安全区域", // 466 Safe zone
                "名称", // 1160 Name
                "单击此处进入网店...", // 529 Click here to go to the online store…
                "将打开的文件以相同目录及新增名称后缀方式保存", // 627 Save file(s) opened with same name but added  suffix in same folder
                "计算密集型", // 414 computationally intensive
                "在工作区域边界插入关键帧。", // 312 Insert keyframes at the work area boundaries.
                "离线过程允许使用另一台计算机对产品进行激活和停用。如果您的计算机未连接到互联网，则这是唯一的激活方式。\r\n\r\n      首先，按下“保存”按钮，所需文件将保存到USB闪存驱动器中。\r\n      （也可以选择其他存储设备。）", // 616 The offline process allows the activation and deactivation of the product using another computercan. This is the only way to activate the product if your computer is not connected to the internet.\r\n\r\n      First, press the \"Save\" button and the required files are saved on the USB memory.\r\n      (It is also possible to select another storage device.)
                "使用标准帧速率", // 556 Use standard frame rates
                "单击进行播放", // 254 Click to play
                "打开项目", // 140 open project
                "错误", // 177 error
                "全选", // 203 Select all
                "添加/删除关键帧", // 127 Add /remove keyframe
                "文件夹路径", // 285 Folder path
                "动态", // 35 Dynamics
                "未命名时间轴", // 365 Unnamed Timeline
                "裁剪模式\r\n\r\n      已勾选：\r\n\r\n      编辑影片的 IN 和 OUT 点。\r\n      可变更影片持续时间。\r\n      未勾选：\r\n\r\n      选择 IN 和 OUT -区域点。\r\n      影片持续时间不会改变。\r\n      为了更好的概览，仅使用所选的影片范围。\r\n      时间线被剪辑到影片的 IN 和 OUT 点。", // 363 Crop mode\r\n\r\n      checked:\r\n\r\n      Edit the clip IN and OUT points.\r\n      Clip durations can be changed.\r\n      unchecked:\r\n\r\n      Select the IN and OUT -area points.\r\n      Clip durations do not change.\r\n      For a better overview only the selected clip range is used.\r\n      The timeline is cut to the clip IN and OUT points.
                "在视频导入期间检测到场景变化。\r\n      每个场景都保存为视频剪辑。", // 313 Scene changes are detected during video import.\r\n      Each scene will saved as video clip.
                "导出媒体", // 105 export media
                "没有新消息", // 151 no new message
                "消息", // 290 messages
                "加密", // 649 encryption
                "未选择可编辑图层。", // 104 No editable layer selected.
                "右踏板", // 161 right pedal
                "文件不存在", // 373 file not exists
                "文件", // 303 File
                "添加时间轴", // 280 add timeline
                "将 Media-bin 中选择的所有媒体导出到一个文件。", // 479 Export all selected media from Media-bin into one file.
                "粘贴", // 408 Paste
                "此代码已在另一台计算机上激活。\r\n      只有在另一台计算机上停用此代码后，才能在此处使用。", // 609 This code has already been activated on the alternate computer.\r\n      It cannot be used here, until this code has been deactivated on the alternate computer.
                "视频", // 280 video
                "在当前时间剪辑视频。\r\n\r\n      前提是时间标记位于修剪区域内。", // 293 Clip video at current time.\r\n\r\n      Condition is that the time marker is inside the trim area.
                "画面比例", // 406 Aspect ratio
                "导出过程的目标文件夹", // 305 Destination folder for the export process
                "目标文件", // 161 Destination Files
                "图像", // 337 image
                "编辑特效", // 391 Edit effects
                "保存", // 376 save
                "到源文件夹", // 300 To Source folder
                "密码", // 345 password
                "更新预设", // 221 update preset
                "时间偏移", // 277 Time offset
                "禁用", // 371 Disabled
                "许可证已由制造商激活。\r\n      已连接到 www.melvelia.de。\r\n      您可能需要在防火墙上批准。", // 234 The license is activated by the manufacturer.\r\n      The connection to the server is established.\r\n      You may need an approval on you firewall.
                "格式", // 49 format
                "剪切开始位置", // 600 Cutting begin
                "请检查：\r\n      您是否从USB存储设备执行了验证程序？\r\n      USB存储设备是否重新连接到此计算机？", // 263 Please check:\r\n      Did you execute the Verification-program from the storage device?\r\n      Is the USB storage device reconnected on this computer?
                "映射", // 526 Mapping
                "水平对比", // 105 horizontal contrast
                "时间轴详情", // 351 Timeline details
                "恢复 \"{0}\" 预设", // 531 Restore the "{0}" presets
                "启用", // 377 Enable
                "原始视频的时间戳也被用于新视频。", // 404 The time stamp of the original video is also used for the new video.
                "备份路径", // 233 backup path
                "预设", // 290 Presets
                "帧包装", // 381 Frame wrapping
                "纬度", // 103 Latitude
                "标准", // 1241 standard
                "使用原始帧速率", // 876 Use original frame rate
                "编辑时间轴开始/结束点", // 630 Edit timeline start/end point
                "范围", // 65 range
                "所有", // 234 All
                "将时间轴起点设置为当前时间。", // 449 Sets the timeline start point to the current time.
                "编解码器", // 512 codec
                "撤消更改", // 642 Undo changes
                "激活", // 634 enable
                "删除", // 96 Remove
                "视频", // 369 video
                "前往网店", // 350 Go to the online store
                "高", // 267 high
                "相机类型", // 144 Camera type
                "解锁", // 287 unlock
                "通过数字键盘进行多媒体导航", // 394 Media Navigation via Numpad
                "此功能仅适用于扩展版。", // 70 This functions is only available in the enhanced version.
                "下一个", // 270 next
                "应用", // 466 apply
                "选择文件", // 521 Select file
                "分钟", // 386 Minutes
                "要创建的媒体", // 1439 Media to be created
                "中", // 129 medium
                "直方图", // 487 histogram
                "速度", // 563 speed
                "保存项目", // 738 save project
                "低", // 1284 low
                "通过代码激活", // 667 enable via code
                "关闭", // 325 close
                "无效激活码", // 184 Invalid activation code
                "最近的文件", // 211 Recent files
                "方向", // 297 direction
                "很长一段时间没有在线验证了。\r\n      因此，激活现在暴露了！", // 553 There was no online verification for a long time.\r\n      So the activation is now exposed!
                "剪切结束位置", // 361 Cut end position
                "高度", // 35 height
                "扫描模式", // 427 scan mode
                "描述", // 70 Description
                "文件", // 246 Files
                "将所有打开的文件保存为一个共同的目标文件", // 690 Save all opened files as one common destination file
                "左/右", // 65 left/right
                "工作区域", // 309 workarea
                "视频剪辑属性", // 426 Video clip properties
                "无法执行停用。", // 905 Deactivation could not be performed.
                "产品去激活", // 90 Product deactivation
                "作为副本", // 135 as copy
                "实用的适应", // 268 practical adaptions
                "指定时间是从开始还是从结束测量。", // 464 Specifies whether time is measured from the beginning or end.
                "教程", // 258 tutorial
                "剪辑点", // 375 cutting points
                "立即重新启用", // 698 Re-enable now
                "添加文件夹", // 328 add folder
                "教程", // 40 tutorial
                "小时", // 338 Hours
                "完成", // 173 finished
                "时间轴缩小", // 239 timeline zoom out
                "信息", // 142 Info
                "使用时间过期后，将无法再使用此产品。\r\n      为了防止这种情况，请单击按钮（1）以增加使用时间。", // 424 After the usage time expires, the product can no longer be used.\r\n      To prevent this, just click the button (1) to increase usage time.
                "重命名", // 298 rename
                "使用团队项目将停用此功能。", // 135 Using team-project this functions will be deactivated.
                "左踏板", // 155 left pedal
                "优化媒体", // 133 Optimized Media
                "保存当前文件", // 297 Save current file
                "使用音频", // 280 use audio
                "通过停用，激活码将被释放。\r\n      之后可以在另一台计算机上使用。", // 426 By deactivation, the activation code will be released.\r\n      It is afterwards applicable on another computer.
                "空的", // 602 Empty
                "源文件", // 216 Source Files
                "点击按钮（1）进入在线商店。\r\n      购买更多使用时间，并返回此页面。\r\n      最后按下按钮（2）完成流程。", // 526 Click the button (1) to get to the online store.\r\n      Buy more usage time and come back to this page.\r\n      Finally press the button (2) to finish the process.
                "目标文件", // 250 Destination file
                "加载中", // 270 Loading...
                "仅工作区域", // 611 Only work Area
                "建议", // 83 recommanded
                "录影日期", // 69 Record date
                "名称", // 212 name
                "导入", // 116 import
                "类型", // 192 Type
                "选择未勾选的元素", // 1240 Select unchecked elements
                "不需要目标文件夹", // 275 no destination folder needed
                "无法执行激活。", // 666 Activation could not be performed.
                "组合视频", // 137 combine video
                "激活码可将试用版本解锁为全功能版本。", // 863 The activation code will unlock the demo version to a full version.
                "时间轴", // 187 Timelines
                "稍后提醒我", // 312 Remind me later
                "显示其他取证信息", // 260 show additional forensic information
                "编辑", // 222 edit
                "装置", // 71 Device
                "磁吸捕捉模式", // 242 magnetic snapping mode
                "较小的文件", // 272 smaller file size
                "剪切", // 338 cut
                "加载失败", // 427 Loading failed
                "文件夹不存在", // 369 Folder not exists
                "编辑格式设置", // 267 Edit format settings
                "导出媒体", // 558 Export Media
                "导出媒体", // 199 Export media
                "激活", // 590 Activation
                "时间轴放大", // 228 timeline zoom in
                "文件名", // 343 File name
                "色彩空间", // 588 color space
                "撤销", // 387 undo
                "目标路径尚未设置！", // 436 Destination path not set!
                "踏板摇晃", // 268 Pedal swinging
                "没有启用输入设备！", // 479 No input device enabled!
                "播放", // 217 play
                "关闭", // 204 close
                "色彩", // 1394 Color
                "保留文件日期", // 268 keep file date
                "时长", // 199 duration
                "复制", // 361 copy
                "上场优先", // 648 upper field first
                "视频", // 223 Video
                "成功停用", // 401 successfully deactivated
                "功能仅在产品启用后才可用。", // 183 Function is only availble after the product is activated.
                "经度", // 396 Longitude
                "上/下", // 111 upper / lower
                "媒体库", // 279 media-bin
                "保存日志", // 353 save logging
                "转到前一关键帧", // 227 Go to the previous keyframe
                "质量", // 651 quality
                "显示", // 901 show
                "导入媒体文件", // 337 Import Media Files
                "自动", // 180 automatic
                "查看结果", // 566 Display result
                "导出所有媒体库项目", // 88 Export all media-bin items
                "选择选中的元素", // 1228 Select checked elements
                "带时间范围可视化的时间轴", // 336 Timeline with time range visualization
                "帧率", // 730 Frame rate
                "源路径", // 231 Source path
                "禁用", // 338 Disable
                "逐行扫描", // 370 Progressive
                "媒体文件", // 367 Media files
                "需要重新启动", // 229 Reactivation required
                "视频裁剪", // 263 Video-trimming
                "保存", // 333 save
                "功能被逻辑标准封锁了！\r\n\r\n      原因可能是：", // 308 The function was blocked by a logical criterion!\r\n\r\n      The reason can be:
                "在当前时间段中设置剪辑结束位置", // 579 set clip end point in current time
                "有可用更新", // 420 Updates available
                "继续使用演示版", // 306 Continue with demo version
                "导入媒体", // 215 Import media
                "帮助", // 207 help
                "分配", // 498 Allocation
                "导出", // 1331 Export
                "在当前时间段中设置剪辑开始位置", // 552 set clip start point in current time
                "场景检测", // 256 Scene Detection
                "删除工作区域内所有关键帧。", // 282 Removes all keyframes within the workarea.
                "布局", // 326 Layout
                "重置", // 131 reset
                "新项目", // 305 New project
                "音频", // 878 Audio
                "确定", // 352 OK
                "将记录另存为 PDF 文件", // 312 Save logging additionally as a PDF file
                "使用自定义帧速率", // 357 Use custom frame rates
                "« 返回", // 52 « back
                "工作区内没有关键帧。", // 524 There are no keyframes in the workspace.
                "设置", // 192 Settings
                "将文件导出到另一个目录", // 201 Export files to another Directory
                "剩余时间", // 688 Remaining time
                "将已打开的文件保存到同名新文件夹中", // 665 Save opened file(s) to a new folder with same name
                "模糊值", // 98 Indefinite value
                "成功解锁！", // 649 Successfully unlocked!
                "在演示版中只能导出两秒的视频。", // 506 Only 2 seconds video can be exported in the demo version.
                "将项目另存为", // 414 save project as
                "风格", // 131 style
                "容器", // 685 Container
                "第二个视频", // 255 Second Video
            };
        }

        /// <summary>
        /// Returns the Turkish texts in the same slot order as the Simplified Chinese list. A row
        /// here and the row at the same position there carry matching trailing comments.
        /// </summary>
        static string[] CreateTextArray_tr()
        {
            // A fresh array is returned on each call.
            return new string[] {
                "Değişiklikleri geri yükle", // 239 Recover Changes
                "Kullanım süresi yakında sona eriyor", // 176 Usage time expires soon
                "Ekler", // 278 extra
                "Küresel", // 53 spherical
                "Genişlik", // 43 width
                "Tam sürümü satın alın", // 1008 Buy full version
                "Gerekli ses/video kodeki yüklü değil.\r\n      Önerilen kodek paketini yüklemek için Tamam'a tıklayın.", // 433 Not all required audio/video codecs are installed.\r\n      Please click OK to install the recommended codec package.
                "Özel boyut kullan", // 315 use custom size
                "Video Kullan", // 287 use video
                "Etkinleştirme Kodunu Girin", // 1006 Enter activation code
                "Yükle", // 355 Load
                "Takım Projesi İçe Aktar", // 978 Import team-project
                "Fare tekerleği zaman kodlarını ileri doğru hareket ettirir", // 251 Mouse wheel moves the timecodes forward
                "Sürüm Geçmişi", // 182 Version history
                "Hızı arttır", // 607 Increase speed
                "Sonraki »", // 203 Next »
                "Takım Projesi Oluştur", // 976 Create team-project
                "Siyah bölgeye medya sürükleyin veya\r\n      açmak için burayı tıklayın", // 70 Drag media to the black area or\r\n      click here to open media
                "Hazır medya", // 607 Ready media
                "İptal", // 187 Cancel
                "Çalışma alanı başlangıcını şu anki zamana ayarla", // 472 set workspace start point in current time
                "Giriş aygıtı", // 184 Input Device
                "Mevcut seçili dışa aktarma modu, dışa aktarma işlemine başladığınızda her video klib\r\n      için ayrı bir video dosyası oluşturacaktır.\r\n\r\n      Tüm mevcut video kliplerini tek bir ortak video dosyası olarak oluşturmak için dışa aktarma modu önceden seçilmeli mi?", // 385 The currently selected export mode will create a separate video file for each video clip when you start the export process.\r\n\r\n      Should the export mode be preselected to create all current video clips as one common video file?
                "Zaman çizgisinin bitiş noktasını mevcut zamana ayarlar.", // 616 Sets the timeline end point to the current time.
                "Proje ekle", // 238 add project
                "Alt Alan İlk", // 672 lower field first
                "Sorun devam ederse lütfen satıcınıza başvurun\r\n      veya customerservice@melvelia.com ve bize satın alma\r\n      ayrıntılarını söyleyin.", // 402 If the problem persists please ask your dealer or customer service and tell us your purchase details.
                "Çalışma alanı bitiş noktasını şu anki zamana ayarla", // 261 set workspace end point in current time
                "Toplam Medya", // 369 All media
                "Geçerli Cihaz Durumu", // 69 Current device status
                "Oynatma hızı\r\n      Tıkla: arttır\r\n      Shift+Tıkla: azalt\r\n      Ctrl+Tıkla: normal", // 235 Playback speed\r\n\r\n      click: increase\r\n      Shift+click: decrease\r\n      Ctrl+click: normal
                "Boyut", // 32 size
                "www.melvelia.de ile bağlantı kurulamadı.\r\n      Lütfen kontrol edin:\r\n      - Bu program için Güvenlik Duvarı ayarlarınızı.", // 367 The connection to the server could not be established.\r\n      Please check\r\n      - the settings for this program in your firewall.
                "Sonraki anahtar kareye git", // 227 Go to the next keyframe
                "Gözbebekleri arası mesafe", // 339 Interpupillary distance
                "Mesajı göstermek için çift tıklayın", // 160 double click to show message
                "Filtre", // 166 filter
                "Zaman çizelgesi", // 270 timeline
                "Daha fazla kullanım süresi edinin", // 365 Get more usage time
                "Etkinleştirme, çevrimiçi doğrulama olmadan yakında sona erecek.", // 143 There was no online verification for a long time, activation is about to expire.
                "Ayarla", // 149 Adjust
                "Anahtar Çerçeveleri Etkinleştir/Devre Dışı Bırak", // 296 Activate / disable keyframes
                "Devre dışı bırak", // 592 Deactivate
                "Kaynak dosyaları", // 72 Source
                "Başladıktan sonra her zaman aç", // 182 Always open after starting
                "Çerçeveler", // 37 Frames
                "üzerine yazarak", // 441 by overwriting
                "Önayar Ekle", // 234 add preset
                "Temizle", // 357 Clear
                "Sadece iş alanı tarafından sınırlandırılan zaman aralığını dışa aktarır.", // 423 Only export the time range limited by the work area.
                "Tarama Modu", // 301 Scanning mode
                "daha büyük dosya boyutu", // 275 larger file size
                "Yeni", // 328 New
                "Yineleme Oynatma", // 190 Repeat playback
                "Kullanım süresi doldu.\r\n      Ürünün nasıl kullanılabileceğini öğrenmek için okumaya devam edin.", // 342 Usage time is expired.\r\n      Please continue reading to find out how it is possible to continue using the product.
                "Medya Binini Temizle", // 880 Clean up media-bin
                "Yazdır", // 195 Print
                "Bazı ortam dosyaları bulunamıyor.\r\n      Alternatif bir yol seçerek bunu düzeltebilirsiniz.", // 274 Some media files can not be found.\r\n      You can fix this by choosing an alternative path.
                "Yeniden yap", // 286 restore changes
                "Proje yedek dosyaları oluşturma", // 223 create project backup files
                "Kaynağı Görüntüle", // 407 preview original video
                "Medyanın hangi formatta dışa aktarılacağını seçin", // 83 Select the format in which the media is to be exported.
                "Yükleyiciyi indir", // 341 Download the installer
                "Renk aralığı", // 428 Color space
                "Zaman Çizelgesi Görüntüleme Modu", // 101 Timeline display mode
                "Kaydetme Aralığı", // 257 save intervall
                "Şimdi etkinleştirmeyi dene", // 449 Try to activate now
                "Bundan sonra USB belleği al ve çevrimiçi bilgisayara gidin.\r\n      Bellekte, ürünün adını taşıyan bir klasör bulacaksınız.\r\n      Doğrulama programını çalıştırın ve bitmesini bekleyin.\r\n      Ardından USB belleği alıp bu bilgisayara geri dönün.\r\n      Son olarak, işlemi tamamlamak için \"Yükle\" düğmesine basın.", // 387 After that, take the USB memory and go to the Internet-connected computer.\r\n      On the storage device you will find a folder with the name of the product.\r\n      Run the Verification-program and wait until it has finished.\r\n      Then take the USB memory and come back to this computer.\r\n      Finally, press the \"Load\" button to complete the process.
                "Özellikler", // 181 property
                "Kurulum", // 327 setup
                "Dikey Karşılaştırma", // 70 vertical contrast
                "Hız", // 797 Frame rate
                "Atla", // 119 skip
                "Başlık", // 70 headline
                "Dosya", // 329 folder
                "Ses", // 217 Audio
                "Saniye", // 369 Seconds
                "Ürün kullanım süresi doldu.", // 1017 Product usage time has expired.
                "Çalışma alanı içinde pozisyon tutma.", // 256 keep position within the work area.
                "Klasör seç", // 164 select folder
                "Güvenli Alan", // 466 Safe zone
                "Adı", // 1160 Name
                "Çevrimiçi Mağazaya Girmek İçin Tıklayınız...", // 529 Click here to go to the online store…
                "Açık dosyayı(ları) aynı klasöre isim ekiyle kaydet", // 627 Save file(s) opened with same name but added  suffix in same folder
                "yüksek hesaplama yoğunluğu", // 414 computationally intensive
                "Çalışma alanı sınırlarında anahtar kareleri ekleyin.", // 312 Insert keyframes at the work area boundaries.
                "Çevrimdışı işlem, başka bir bilgisayar kullanarak ürünü etkinleştirme ve\r\n      etkisizleştirme imkanı sağlar. Bilgisayarınız internete bağlı değilse ürünü etkinleştirmenin tek yoludur.\r\n      İlk olarak, \"Kaydet\" düğmesine basın ve gerekli dosyalar USB belleğe kaydedilecektir.\r\n      (Başka bir depolama aygıtı seçmek de mümkündür.)", // 616 The offline process allows the activation and deactivation of the product using another computercan. This is the only way to activate the product if your computer is not connected to the internet.\r\n\r\n      First, press the \"Save\" button and the required files are saved on the USB memory.\r\n      (It is also possible to select another storage device.)
                "Standart kare hızlarını kullanma", // 556 Use standard frame rates
                "Oynatmak için tıklayın", // 254 Click to play
                "Proje aç", // 140 open project
                "Hata", // 177 error
                "Tümünü seç", // 203 Select all
                "Anahtarkare ekleyin / kaldırın", // 127 Add /remove keyframe
                "Klasör Yolu", // 285 Folder path
                "Dinamik", // 35 Dynamics
                "Adsız zaman çizelgesi", // 365 Unnamed Timeline
                "Kırpma modu\r\n\r\n      Kontrol edildi:\r\n\r\n      Video IN ve OUT noktalarını düzenleme.\r\n      Video süresi değiştirilebilir.\r\n      Kontrol edilmedi:\r\n\r\n      IN ve OUT -alan noktalarını seçin.\r\n      Video süresi değişmez.\r\n      Daha iyi bir genel bakış için sadece seçilen video aralığı kullanılır.\r\n      Zaman çizelgesi video IN ve OUT noktalarına göre kesilir.", // 363 Crop mode\r\n\r\n      checked:\r\n\r\n      Edit the clip IN and OUT points.\r\n      Clip durations can be changed.\r\n      unchecked:\r\n\r\n      Select the IN and OUT -area points.\r\n      Clip durations do not change.\r\n      For a better overview only the selected clip range is used.\r\n      The timeline is cut to the clip IN and OUT points.
                "Video içe aktarımı sırasında sahne değişiklikleri algılanır.\r\n      Her sahne bir video klibi olarak kaydedilir.", // 313 Scene changes are detected during video import.\r\n      Each scene will saved as video clip.
                "Medya Dışa Aktar", // 105 export media
                "Yeni mesaj yok", // 151 no new message
                "Mesajlar", // 290 messages
                "Şifreleme", // 649 encryption
                "Düzenlenebilir katmanlar seçilmedi.", // 104 No editable layer selected.
                "Sağ Pedal", // 161 right pedal
                "Dosya bulunmuyor", // 373 file not exists
                "Dosya", // 303 File
                "Zaman Çizelgesi Ekle", // 280 add timeline
                "Tüm seçili ortamı, bir dosyaya dışa aktar.", // 479 Export all selected media from Media-bin into one file.
                "Yapıştır", // 408 Paste
                "Bu kod başka bir bilgisayarda zaten etkinleştirildi.\r\n      Ancak bu kod diğer bilgisayarda devre dışı bırakıldıktan sonra, burada kullanılabilir.", // 609 This code has already been activated on the alternate computer.\r\n      It cannot be used here, until this code has been deactivated on the alternate computer.
                "Video", // 280 video
                "Mevcut zamanda video klibi keser.\r\n      Zaman işaretleyicisi, Trim alanında bulunduğu sürece.", // 293 Clip video at current time.\r\n\r\n      Condition is that the time marker is inside the trim area.
                "En Boy Oranı", // 406 Aspect ratio
                "İhracat işlemi için hedef klasör", // 305 Destination folder for the export process
                "Hedef dosyalar", // 161 Destination Files
                "Görüntü", // 337 image
                "Efektleri düzenle", // 391 Edit effects
                "Kaydet", // 376 save
                "Kaynak klasöre", // 300 To Source folder
                "Şifre", // 345 password
                "Preset Güncelle", // 221 update preset
                "Zaman Farkı", // 277 Time offset
                "Devre dışı", // 371 Disabled
                "Lisans üretici tarafından etkinleştirilir.\r\n      www.melvelia.de ile bağlantı kurulur.\r\n      Güvenlik duvarınızda onay almanız gerekebilir.", // 234 The license is activated by the manufacturer.\r\n      The connection to the server is established.\r\n      You may need an approval on you firewall.
                "Biçim", // 49 format
                "Giriş", // 600 Cutting begin
                "Lütfen kontrol edin:\r\n      Doğrulama programını USB bellekten çalıştırdınız mı?\r\n      USB belleği bu bilgisayara tekrar bağladınız mı?", // 263 Please check:\r\n      Did you execute the Verification-program from the storage device?\r\n      Is the USB storage device reconnected on this computer?
                "Eşleme", // 526 Mapping
                "Yatay Karşılaştırma", // 105 horizontal contrast
                "Zaman Çizelgesi Detayları", // 351 Timeline details
                "\"{0}\" Ön ayarlarını geri yükle", // 531 Restore the "{0}" presets
                "Etkinleştir", // 377 Enable
                "Orijinal video zaman damgası yeni videoda da kullanılır.", // 404 The time stamp of the original video is also used for the new video.
                "Yedekleme Yolu", // 233 backup path
                "Ön Ayarlar", // 290 Presets
                "Kare Paketleme", // 381 Frame wrapping
                "Enlem", // 103 Latitude
                "Standart", // 1241 standard
                "Orijinal kare hızını kullan", // 876 Use original frame rate
                "Zaman Çizelgesi Başlangıç-/Bitiş Noktalarını Düzenle", // 630 Edit timeline start/end point
                "Aralık", // 65 range
                "Tüm", // 234 All
                "Zaman çizgisini başlangıç noktasını şimdiki zamana ayarlar.", // 449 Sets the timeline start point to the current time.
                "Codec", // 512 codec
                "Değişiklikleri geri al", // 642 Undo changes
                "Etkinleştir", // 634 enable
                "Sil", // 96 Remove
                "Video", // 369 video
                "Çevrimiçi mağazaya", // 350 Go to the online store
                "Yüksek", // 267 high
                "Kamera Tipi", // 144 Camera type
                "Kilidini aç", // 287 unlock
                "Sayısal klavye ile medya navigasyonu", // 394 Media Navigation via Numpad
                "Bu özellik yalnızca genişletilmiş sürümde kullanılabilir.", // 70 This functions is only available in the enhanced version.
                "Sonraki", // 270 next
                "Uygula", // 466 apply
                "Dosya seç", // 521 Select file
                "Dakika", // 386 Minutes
                "Oluşturulacak Medya", // 1439 Media to be created
                "Orta", // 129 medium
                "Histogram", // 487 histogram
                "Hız", // 563 speed
                "Proje kaydet", // 738 save project
                "Düşük", // 1284 low
                "Kod aracılığıyla etkinleştir", // 667 enable via code
                "Kapat", // 325 close
                "Geçersiz Etkinleştirme Kodu", // 184 Invalid activation code
                "Son Dosyalar", // 211 Recent files
                "Yön", // 297 direction
                "Uzun bir süre için daha fazla çevrimiçi doğrulama yoktu.\r\n      Bu nedenle, etkinleştirme şimdi ortaya çıkarıldı!", // 553 There was no online verification for a long time.\r\n      So the activation is now exposed!
                "Son", // 361 Cut end position
                "Yükseklik", // 35 height
                "Tarama Modu", // 427 scan mode
                "Açıklama", // 70 Description
                "Dosyalar", // 246 Files
                "Açık tüm dosyaları ortak bir hedef dosyası olarak kaydet", // 690 Save all opened files as one common destination file
                "Sol/Sağ", // 65 left/right
                "Çalışma Alanı", // 309 workarea
                "Video klibi özellikleri", // 426 Video clip properties
                "Devre dışı bırakma gerçekleştirilemedi.", // 905 Deactivation could not be performed.
                "Ürün devre dışı bırakma", // 90 Product deactivation
                "kopya olarak", // 135 as copy
                "Pratik adaptasyonlar", // 268 practical adaptions
                "Zamanın başlangıçtan mı yoksa sondan mı ölçüldüğünü belirtir.", // 464 Specifies whether time is measured from the beginning or end.
                "Öğretici", // 258 tutorial
                "Kesme Noktaları", // 375 cutting points
                "Şimdi Yeniden Etkinleştir", // 698 Re-enable now
                "Klasör ekle", // 328 add folder
                "Öğreticiler", // 40 tutorial
                "Saatler", // 338 Hours
                "Tamamlandı", // 173 finished
                "Zaman çizelgesini küçült", // 239 timeline zoom out
                "Bilgi", // 142 Info
                "Bu kullanma süresi dolduktan sonra, ürün artık kullanılamaz hale gelir.\r\n      Bunun önüne geçmek için kullanma süresini artırmak için sadece (1) düğmesine tıklamanız yeterlidir.", // 424 After the usage time expires, the product can no longer be used.\r\n      To prevent this, just click the button (1) to increase usage time.
                "Yeniden adlandır", // 298 rename
                "Bir Takım-Projesi kullanarak bu fonksiyon devre dışı bırakıldı.", // 135 Using team-project this functions will be deactivated.
                "Sol peda", // 155 left pedal
                "Optimize Edilmiş Medya", // 133 Optimized Media
                "Mevcut dosyayı kaydet", // 297 Save current file
                "Ses kullan", // 280 use audio
                "Etkinleştirme kodu devre dışı bırakılarak serbest bırakılacaktır.\r\n      Daha sonra başka bir bilgisayarda kullanılabilir.", // 426 By deactivation, the activation code will be released.\r\n      It is afterwards applicable on another computer.
                "Boş", // 602 Empty
                "Kaynak dosyası", // 216 Source Files
                "Çevrimiçi mağazaya girmek için (1) düğmesine tıklayın.\r\n      Daha fazla kullanım zamanı satın alın ve bu sayfaya geri dönün.\r\n      Son olarak işlemi bitirmek için düğmeye (2) basın.", // 526 Click the button (1) to get to the online store.\r\n      Buy more usage time and come back to this page.\r\n      Finally press the button (2) to finish the process.
                "Hedef dosya", // 250 Destination file
                "Yükleniyor", // 270 Loading...
                "Sadece çalışma alanı", // 611 Only work Area
                "önerilen", // 83 recommanded
                "Kayıt tarihi", // 69 Record date
                "Adı", // 212 name
                "İçe aktar", // 116 import
                "Tür", // 192 Type
                "Seçilmemiş öğeleri seçin", // 1240 Select unchecked elements
                "Hedef klasöre ihtiyaç yok", // 275 no destination folder needed
                "Etkinleştirme gerçekleştirilemedi.", // 666 Activation could not be performed.
                "Görüntüleri birleştir", // 137 combine video
                "Etkinleştirme kodu, demo sürümünü tam sürüme açar.", // 863 The activation code will unlock the demo version to a full version.
                "Zaman çizelgeleri", // 187 Timelines
                "Sonra hatırlat", // 312 Remind me later
                "Ek bilgiyi göster", // 260 show additional forensic information
                "Düzenle", // 222 edit
                "Aygıt", // 71 Device
                "Mıknatıslı tutucu kipi", // 242 magnetic snapping mode
                "daha küçük dosya boyutu", // 272 smaller file size
                "Kes", // 338 cut
                "Yükleme başarısız oldu", // 427 Loading failed
                "Klasör mevcut değil", // 369 Folder not exists
                "Biçim ayarlarını düzenle", // 267 Edit format settings
                "Medyayı dışa aktar", // 558 Export Media
                "Medya Dışa Aktar", // 199 Export media
                "Etkinleştir", // 590 Activation
                "Zaman Çizelgesi Yakınlaştırma", // 228 timeline zoom in
                "Dosya Adı", // 343 File name
                "Renk Uzayı", // 588 color space
                "Geri al", // 387 undo
                "Hedef yol henüz belirlenmedi!", // 436 Destination path not set!
                "Pedal sallanması", // 268 Pedal swinging
                "Giriş aygıtı etkin değil!", // 479 No input device enabled!
                "Oynat", // 217 play
                "Kapat", // 204 close
                "Renk", // 1394 Color
                "Dosya tarihini saklayın", // 268 keep file date
                "Süre", // 199 duration
                "Kopyala", // 361 copy
                "Üst Alan İlk", // 648 upper field first
                "Video", // 223 Video
                "Başarıyla devre dışı bırakıldı", // 401 successfully deactivated
                "Özellik yalnızca ürün etkinleştirildikten sonra kullanılabilir.", // 183 Function is only availble after the product is activated.
                "Boylam", // 396 Longitude
                "Üst/Alt", // 111 upper / lower
                "Medya Bölmesi", // 279 media-bin
                "Kaydetme", // 353 save logging
                "Önceki anahtar kareye git", // 227 Go to the previous keyframe
                "Kalite", // 651 quality
                "Göster", // 901 show
                "Medya dosyalarını içe aktar", // 337 Import Media Files
                "Otomatik", // 180 automatic
                "Sonucu görüntüle", // 566 Display result
                "Tüm Ortam Kutusu Öğelerini Dışa Aktar", // 88 Export all media-bin items
                "Seçili öğeleri seçin", // 1228 Select checked elements
                "Zaman çizelgesi zaman aralığının görselleştirilmesiyle", // 336 Timeline with time range visualization
                "Hız", // 730 Frame rate
                "Kaynak Yolu", // 231 Source path
                "Devre Dışı", // 338 Disable
                "Progresif", // 370 Progressive
                "Medya dosyası", // 367 Media files
                "Yeniden etkinleştirme gerekli", // 229 Reactivation required
                "Video Kesme", // 263 Video-trimming
                "Kaydet", // 333 save
                "Fonksiyon, mantıksal bir kriter tarafından engellendi!\r\n      Sebep şu olabilir:", // 308 The function was blocked by a logical criterion!\r\n\r\n      The reason can be:
                "Trimleme sonunu mevcut zamana ayarla", // 579 set clip end point in current time
                "Güncelleme mevcut", // 420 Updates available
                "Demo Sürümü ile devam et", // 306 Continue with demo version
                "Medya İçe Aktar", // 215 Import media
                "Yardım", // 207 help
                "Atama", // 498 Allocation
                "Dışa aktar", // 1331 Export
                "Şimdiki zamana kesme başlangıcını ayarla", // 552 set clip start point in current time
                "Sahne Tespiti", // 256 Scene Detection
                "Çalışma alanı içindeki tüm kareleri sil.", // 282 Removes all keyframes within the workarea.
                "Düzen", // 326 Layout
                "Sıfırla", // 131 reset
                "Yeni proje", // 305 New project
                "Ses", // 878 Audio
                "TAMAM", // 352 OK
                "Ek olarak kaydı bir PDF dosyası olarak kaydet", // 312 Save logging additionally as a PDF file
                "Kendi özel kare hızınızı kullanın", // 357 Use custom frame rates
                "« Geri", // 52 « back
                "Çalışma alanında anahtar kareleri yok.", // 524 There are no keyframes in the workspace.
                "Ayarlar", // 192 Settings
                "Başka bir Dizine Dosyaları Aktar", // 201 Export files to another Directory
                "Kalan süre", // 688 Remaining time
                "Açık dosya(ları) aynı isimli yeni bir klasöre kaydet", // 665 Save opened file(s) to a new folder with same name
                "Belirsiz Değer", // 98 Indefinite value
                "Başarıyla kilidi açıldı!", // 649 Successfully unlocked!
                "Demo Sürümünde yalnızca 10 saniye video aktarılabilir.", // 506 Only 2 seconds video can be exported in the demo version.
                "Proje farklı kaydet", // 414 save project as
                "Stil", // 131 style
                "Konteyner", // 685 Container
                "İkinci Video", // 255 Second Video
            };
        }

        /// <summary>
        /// Returns the Russian texts in the same slot order as the Simplified Chinese and Turkish
        /// lists. Each row's trailing comment marks the slot it fills.
        /// </summary>
        static string[] CreateTextArray_ru()
        {
            // A new array is created per call.
            return new string[] {
                "Восстановить изменения", // 239 Recover Changes
                "Время использования скоро закончится", // 176 Usage time expires soon
                "Дополнительно", // 278 extra
                "Сферический", // 53 spherical
                "Ширина", // 43 width
                "Приобрести полную версию", // 1008 Buy full version
                "Не установлен необходимый аудио/видео кодек.\r\n      Пожалуйста, нажмите OK, чтобы установить рекомендуемый пакет кодеков.", // 433 Not all required audio/video codecs are installed.\r\n      Please click OK to install the recommended codec package.
                "Использовать настраиваемый размер", // 315 use custom size
                "Использовать видео", // 287 use video
                "Введите код активации", // 1006 Enter activation code
                "Загрузка", // 355 Load
                "Импорт проекта команды", // 978 Import team-project
                "Колесо мыши перемещает временные коды вперед", // 251 Mouse wheel moves the timecodes forward
                "История версий", // 182 Version history
                "Увеличить скорость", // 607 Increase speed
                "Далее »", // 203 Next »
                "Создать командный проект", // 976 Create team-project
                "Перетащите медиафайл в черную область\r\n      или щелкните здесь, чтобы открыть медиафайл", // 70 Drag media to the black area or\r\n      click here to open media
                "Готовые медиа", // 607 Ready media
                "Отмена", // 187 Cancel
                "Установить начальную точку рабочей области в текущее время", // 472 set workspace start point in current time
                "Устройство ввода", // 184 Input Device
                "Текущий выбранный режим экспорта создаст отдельный видеофайл для каждого видеоклипа при запуске процесса экспорта.\r\n\r\n      Следует ли предварительно выбрать режим экспорта, чтобы создать все текущие видеоклипы в качестве одного общего видеофайла?", // 385 The currently selected export mode will create a separate video file for each video clip when you start the export process.\r\n\r\n      Should the export mode be preselected to create all current video clips as one common video file?
                "Устанавливает конечную точку временной шкалы на текущее время.", // 616 Sets the timeline end point to the current time.
                "Добавить проект", // 238 add project
                "Нижнее поле первым", // 672 lower field first
                "Если проблема не исчезает, пожалуйста, свяжитесь с вашим продавцом или\r\n      customerservice@melvelia.com и сообщите нам детали вашей покупки.", // 402 If the problem persists please ask your dealer or customer service and tell us your purchase details.
                "Установить конечную точку рабочей области в текущее время", // 261 set workspace end point in current time
                "Всего медиа", // 369 All media
                "Текущее состояние устройства", // 69 Current device status
                "Скорость воспроизведения\r\n\r\n      Клик: увеличить\r\n      Shift+Клик: уменьшить\r\n      Ctrl+Клик: нормально", // 235 Playback speed\r\n\r\n      click: increase\r\n      Shift+click: decrease\r\n      Ctrl+click: normal
                "Размер", // 32 size
                "Не удалось установить соединение с www.melvelia.de\r\n      Рекомендации:\r\n      - Проверьте настройки вашего брандмауэра.", // 367 The connection to the server could not be established.\r\n      Please check\r\n      - the settings for this program in your firewall.
                "Перейти к следующему ключевому кадру", // 227 Go to the next keyframe
                "Межзрачковое расстояние", // 339 Interpupillary distance
                "Двойной щелчок для отображения сообщения", // 160 double click to show message
                "Фильтр", // 166 filter
                "Хронология", // 270 timeline
                "Увеличьте время использования", // 365 Get more usage time
                "Активация скоро истечет без онлайн-подтверждения.", // 143 There was no online verification for a long time, activation is about to expire.
                "Установить", // 149 Adjust
                "Включить/отключить ключевые кадры", // 296 Activate / disable keyframes
                "Отключить", // 592 Deactivate
                "Исходные файлы", // 72 Source
                "После запуска всегда открывать", // 182 Always open after starting
                "Кадры", // 37 Frames
                "путем перезаписи", // 441 by overwriting
                "Добавить предустановку", // 234 add preset
                "Очистить", // 357 Clear
                "Экспортирует только временной диапазон, ограниченный рабочей областью.", // 423 Only export the time range limited by the work area.
                "Режим сканирования", // 301 Scanning mode
                "больший размер файла", // 275 larger file size
                "Новый", // 328 New
                "Повтор проигрывания", // 190 Repeat playback
                "Истекло время использования.\r\n      Продолжайте чтение, чтобы узнать, как продолжить использование продукта.", // 342 Usage time is expired.\r\n      Please continue reading to find out how it is possible to continue using the product.
                "Очистить медиа-хранилище", // 880 Clean up media-bin
                "Печать", // 195 Print
                "Некоторые медиафайлы не могут быть найдены.\r\n      Вы можете исправить это, выбрав альтернативный путь.", // 274 Some media files can not be found.\r\n      You can fix this by choosing an alternative path.
                "Повторить", // 286 restore changes
                "Создание резервных копий проектов", // 223 create project backup files
                "Просмотр исходного видео", // 407 preview original video
                "Выберите формат, в котором будет экспортироваться медиа-контент", // 83 Select the format in which the media is to be exported.
                "Скачать установщик", // 341 Download the installer
                "Диапазон цветов", // 428 Color space
                "Режим отображения временной шкалы", // 101 Timeline display mode
                "Интервал сохранения", // 257 save intervall
                "Попробуйте активировать сейчас", // 449 Try to activate now
                "После этого возьмите USB-флешку и перейдите к онлайн-компьютеру.\r\n      На флешке вы найдете папку с названием продукта.\r\n      Запустите программу проверки и дождитесь ее завершения.\r\n      Затем возьмите USB-флешку и вернитесь к этому компьютеру.\r\n      Наконец, нажмите кнопку \"Загрузить\", чтобы завершить процедуру.", // 387 After that, take the USB memory and go to the Internet-connected computer.\r\n      On the storage device you will find a folder with the name of the product.\r\n      Run the Verification-program and wait until it has finished.\r\n      Then take the USB memory and come back to this computer.\r\n      Finally, press the \"Load\" button to complete the process.
                "Свойства", // 181 property
                "Настройка", // 327 setup
                "Вертикальное сравнение", // 70 vertical contrast
                "Скорость", // 797 Frame rate
                "Пропустить", // 119 skip
                "Заголовок", // 70 headline
                "Папка", // 329 folder
                "Аудио", // 217 Audio
                "Секунды", // 369 Seconds
                "Время использования продукта истекло.", // 1017 Product usage time has expired.
                "Удерживать позицию в рабочей области.", // 256 keep position within the work area.
                "Выбрать папку", // 164 select folder
                "Безопасная зона", // 466 Safe zone
                "Имя", // 1160 Name
                "Щелкните здесь, чтобы перейти в интернет-магазин...", // 529 Click here to go to the online store…
                "Сохранить открытый файл (файлы) в той же папке с суффиксом имени", // 627 Save file(s) opened with same name but added  suffix in same folder
                "вычислительно интенсивный", // 414 computationally intensive
                "Вставьте ключевые кадры на границах рабочей области.", // 312 Insert keyframes at the work area boundaries.
                "Процедура оффлайн-активации позволяет активировать и деактивировать продукт с использованием другого компьютера. Это единственный способ активации продукта, если ваш компьютер не подключен к интернету.\r\n\r\n      Сначала нажмите кнопку \"Сохранить\", и необходимые файлы будут сохранены на USB-накопитель.\r\n      (Также можно выбрать другое устройство для хранения.)", // 616 The offline process allows the activation and deactivation of the product using another computercan. This is the only way to activate the product if your computer is not connected to the internet.\r\n\r\n      First, press the \"Save\" button and the required files are saved on the USB memory.\r\n      (It is also possible to select another storage device.)
                "Использование стандартных частот кадров", // 556 Use standard frame rates
                "Кликните, чтобы воспроизвести", // 254 Click to play
                "Открыть проект", // 140 open project
                "Ошибка", // 177 error
                "Выделить все", // 203 Select all
                "Добавить / Удалить ключевой кадр", // 127 Add /remove keyframe
                "Путь к папке", // 285 Folder path
                "Динамика", // 35 Dynamics
                "Безымянный график", // 365 Unnamed Timeline
                "Режим обрезки\r\n      Активировано:\r\n\r\n      Редактирование точек входа и выхода видео.\r\n      Длительность видео может быть изменена.\r\n      Не активировано:\r\n\r\n      Выбор точек области входа и выхода.\r\n      Длительность видео не меняется.\r\n      Для лучшего обзора используется только выбранный диапазон видео.\r\n      Линия времени обрезается до точек входа и выхода видео.", // 363 Crop mode\r\n\r\n      checked:\r\n\r\n      Edit the clip IN and OUT points.\r\n      Clip durations can be changed.\r\n      unchecked:\r\n\r\n      Select the IN and OUT -area points.\r\n      Clip durations do not change.\r\n      For a better overview only the selected clip range is used.\r\n      The timeline is cut to the clip IN and OUT points.
                "Во время импорта видео обнаруживаются изменения сцены.\r\n      Каждая сцена сохраняется как видеоклип.", // 313 Scene changes are detected during video import.\r\n      Each scene will saved as video clip.
                "Экспорт медиа", // 105 export media
                "Нет новых сообщений", // 151 no new message
                "Сообщения", // 290 messages
                "Шифрование", // 649 encryption
                "Не выбраны редактируемые слои.", // 104 No editable layer selected.
                "Правая педаль", // 161 right pedal
                "Файл не существует", // 373 file not exists
                "Файл", // 303 File
                "Добавить временную шкалу", // 280 add timeline
                "Экспортировать все выбранные медиа из медиа-корзины в один файл.", // 479 Export all selected media from Media-bin into one file.
                "Вставить", // 408 Paste
                "Этот код уже активирован на другом компьютере.\r\n      Он может быть использован здесь только после деактивации на другом компьютере.", // 609 This code has already been activated on the alternate computer.\r\n      It cannot be used here, until this code has been deactivated on the alternate computer.
                "Видео", // 280 video
                "Вырезает видеоклип в текущий момент времени.\r\n\r\n      При условии, что маркер времени находится в области обрезки.", // 293 Clip video at current time.\r\n\r\n      Condition is that the time marker is inside the trim area.
                "Соотношение сторон", // 406 Aspect ratio
                "Папка назначения для процесса экспорта", // 305 Destination folder for the export process
                "Файлы назначения", // 161 Destination Files
                "Изображение", // 337 image
                "Редактировать эффекты", // 391 Edit effects
                "Сохранить", // 376 save
                "В исходную папку", // 300 To Source folder
                "Пароль", // 345 password
                "Обновить пресет", // 221 update preset
                "Смещение времени", // 277 Time offset
                "Отключено", // 371 Disabled
                "Лицензия активируется производителем.\r\n      Устанавливается соединение с сайтом www.melvelia.de.\r\n      Возможно, вам потребуется разрешение на вашем брандмауэре.", // 234 The license is activated by the manufacturer.\r\n      The connection to the server is established.\r\n      You may need an approval on you firewall.
                "Формат", // 49 format
                "Вход", // 600 Cutting begin
                "Пожалуйста, проверьте следующее:\r\n      Вы выполнили программу проверки с USB-накопителя?\r\n      USB-накопитель снова подключен к этому компьютеру?", // 263 Please check:\r\n      Did you execute the Verification-program from the storage device?\r\n      Is the USB storage device reconnected on this computer?
                "Картирование", // 526 Mapping
                "Горизонтальное сравнение", // 105 horizontal contrast
                "Сведения о временной шкале", // 351 Timeline details
                "Восстановить \"{0}\" пресеты", // 531 Restore the "{0}" presets
                "Включить", // 377 Enable
                "Отметка времени оригинального видео также используется для нового видео.", // 404 The time stamp of the original video is also used for the new video.
                "Путь резервного копирования", // 233 backup path
                "Пресеты", // 290 Presets
                "Формирование кадров", // 381 Frame wrapping
                "Широта", // 103 Latitude
                "Стандартный", // 1241 standard
                "Использовать исходную частоту кадров", // 876 Use original frame rate
                "Редактирование начальной и конечной точек таймлайна", // 630 Edit timeline start/end point
                "Диапазон", // 65 range
                "Все", // 234 All
                "Устанавливает начальную точку временной шкалы на текущее время.", // 449 Sets the timeline start point to the current time.
                "Кодек", // 512 codec
                "Отменить изменения", // 642 Undo changes
                "Активировать", // 634 enable
                "Удалить", // 96 Remove
                "Видео", // 369 video
                "В интернет-магазин", // 350 Go to the online store
                "Высокое", // 267 high
                "Тип камеры", // 144 Camera type
                "Разблокировать", // 287 unlock
                "Мультимедийная навигация с помощью цифровой клавиатуры", // 394 Media Navigation via Numpad
                "Эта функция доступна только в расширенной версии.", // 70 This functions is only available in the enhanced version.
                "Следующий", // 270 next
                "Применить", // 466 apply
                "Выбрать файл", // 521 Select file
                "Минуты", // 386 Minutes
                "Создаваемые медиа", // 1439 Media to be created
                "Средний", // 129 medium
                "Гистограмма", // 487 histogram
                "Скорость", // 563 speed
                "Сохранить проект", // 738 save project
                "Низкое", // 1284 low
                "Активировать через код", // 667 enable via code
                "Закрыть", // 325 close
                "Неверный код активации", // 184 Invalid activation code
                "Недавние файлы", // 211 Recent files
                "Ориентация", // 297 direction
                "Долгое время не было онлайн-проверки.\r\n      Поэтому активация теперь открыта!", // 553 There was no online verification for a long time.\r\n      So the activation is now exposed!
                "Конец", // 361 Cut end position
                "Высота", // 35 height
                "Режим сканирования", // 427 scan mode
                "Описание", // 70 Description
                "Файлы", // 246 Files
                "Сохранить все открытые файлы в один общий файл назначения", // 690 Save all opened files as one common destination file
                "Лево/Право", // 65 left/right
                "Рабочая область", // 309 workarea
                "Свойства видеоклипа", // 426 Video clip properties
                "Деактивация не может быть выполнена.", // 905 Deactivation could not be performed.
                "Деактивация продукта", // 90 Product deactivation
                "как копия", // 135 as copy
                "Практические адаптации", // 268 practical adaptions
                "Определяет, измеряется ли время от начала или от конца.", // 464 Specifies whether time is measured from the beginning or end.
                "Учебное пособие", // 258 tutorial
                "Точки обрезки", // 375 cutting points
                "Активировать сейчас", // 698 Re-enable now
                "Добавить папку", // 328 add folder
                "Учебники", // 40 tutorial
                "Часы", // 338 Hours
                "Завершить", // 173 finished
                "Уменьшить масштаб временной шкалы", // 239 timeline zoom out
                "Информация", // 142 Info
                "После истечения срока использования продукт больше нельзя использовать.\r\n      Чтобы предотвратить это, просто нажмите кнопку (1), чтобы увеличить время использования.", // 424 After the usage time expires, the product can no longer be used.\r\n      To prevent this, just click the button (1) to increase usage time.
                "Переименовать", // 298 rename
                "Эта функция отключается при использовании командного проекта.", // 135 Using team-project this functions will be deactivated.
                "левая педаль", // 155 left pedal
                "Оптимизированные медиа", // 133 Optimized Media
                "Сохранить текущий файл", // 297 Save current file
                "Использовать аудио", // 280 use audio
                "Код активации будет освобожден при отключении.\r\n      После этого его можно будет использовать на другом компьютере.", // 426 By deactivation, the activation code will be released.\r\n      It is afterwards applicable on another computer.
                "Пусто", // 602 Empty
                "Исходный файл", // 216 Source Files
                "Нажмите кнопку (1), чтобы перейти в интернет-магазин.\r\n      Приобретите больше времени использования и вернитесь на эту страницу.\r\n      Наконец, нажмите кнопку (2), чтобы завершить процесс.", // 526 Click the button (1) to get to the online store.\r\n      Buy more usage time and come back to this page.\r\n      Finally press the button (2) to finish the process.
                "Файл назначения", // 250 Destination file
                "Загрузка", // 270 Loading...
                "Только рабочая область", // 611 Only work Area
                "рекомендуется", // 83 recommanded
                "Дата записи", // 69 Record date
                "Имя", // 212 name
                "Импорт", // 116 import
                "Тип", // 192 Type
                "Выбрать невыбранные элементы", // 1240 Select unchecked elements
                "Папка назначения не требуется", // 275 no destination folder needed
                "Невозможно выполнить активацию.", // 666 Activation could not be performed.
                "Объединить видео", // 137 combine video
                "Код активации разблокирует демо-версию и превратит ее в полную версию.", // 863 The activation code will unlock the demo version to a full version.
                "Хронологии", // 187 Timelines
                "Напомнить мне позже", // 312 Remind me later
                "Показать дополнительную судебно-следственную информацию", // 260 show additional forensic information
                "Редактировать", // 222 edit
                "Устройство", // 71 Device
                "Режим магнитной привязки", // 242 magnetic snapping mode
                "меньший размер файла", // 272 smaller file size
                "Вырезать", // 338 cut
                "Не удалось загрузить", // 427 Loading failed
                "Папка не существует", // 369 Folder not exists
                "Редактировать настройки формата", // 267 Edit format settings
                "Экспорт медиа", // 558 Export Media
                "Экспорт медиа", // 199 Export media
                "Активировать", // 590 Activation
                "Увеличить масштаб линии времени", // 228 timeline zoom in
                "Имя файла", // 343 File name
                "Цветовое пространство", // 588 color space
                "Отменить", // 387 undo
                "Путь назначения еще не задан!", // 436 Destination path not set!
                "Качание педали", // 268 Pedal swinging
                "Нет активированных устройств ввода!", // 479 No input device enabled!
                "Воспроизведение", // 217 play
                "Закрыть", // 204 close
                "Цвет", // 1394 Color
                "Сохранить дату файла", // 268 keep file date
                "Продолжительность", // 199 duration
                "Копировать", // 361 copy
                "Верхнее поле первым", // 648 upper field first
                "Видео", // 223 Video
                "Успешно деактивирован", // 401 successfully deactivated
                "Функция доступна только после активации продукта.", // 183 Function is only availble after the product is activated.
                "Долгота", // 396 Longitude
                "Верх/Низ", // 111 upper / lower
                "Медиабиблиотека", // 279 media-bin
                "Сохранить лог", // 353 save logging
                "Перейти к предыдущему ключевому кадру", // 227 Go to the previous keyframe
                "Качество", // 651 quality
                "Показать", // 901 show
                "Импортировать медиафайлы", // 337 Import Media Files
                "Автоматический", // 180 automatic
                "Просмотр результата", // 566 Display result
                "Экспортировать все элементы Медиа-бина", // 88 Export all media-bin items
                "Выбрать отмеченные элементы", // 1228 Select checked elements
                "Линия времени с визуализацией временного промежутка", // 336 Timeline with time range visualization
                "Скорость", // 730 Frame rate
                "Исходный путь", // 231 Source path
                "Отключить", // 338 Disable
                "Прогрессивный", // 370 Progressive
                "Медиафайл", // 367 Media files
                "Требуется реактивация", // 229 Reactivation required
                "Обрезка видео", // 263 Video-trimming
                "Сохранить", // 333 save
                "Функция была заблокирована по логическому критерию!\r\n\r\n      Причиной может быть:", // 308 The function was blocked by a logical criterion!\r\n\r\n      The reason can be:
                "Установить конец обрезки на текущее время", // 579 set clip end point in current time
                "Доступно обновление", // 420 Updates available
                "Продолжить с демо-версией", // 306 Continue with demo version
                "Импорт медиа", // 215 Import media
                "Помощь", // 207 help
                "Назначение", // 498 Allocation
                "Экспорт", // 1331 Export
                "Установить начало обрезки на текущее время", // 552 set clip start point in current time
                "Обнаружение сцен", // 256 Scene Detection
                "Удалить все ключевые кадры в рабочей области.", // 282 Removes all keyframes within the workarea.
                "Раскладка", // 326 Layout
                "Сбросить", // 131 reset
                "Новый проект", // 305 New project
                "Аудио", // 878 Audio
                "Ok", // 352 OK
                "Сохранять журнал дополнительно в виде PDF-файла", // 312 Save logging additionally as a PDF file
                "Использование собственной / настраиваемой частоты кадров", // 357 Use custom frame rates
                "« Назад", // 52 « back
                "В рабочей области нет ключевых кадров.", // 524 There are no keyframes in the workspace.
                "Настройки", // 192 Settings
                "Экспорт файлов в другую директорию", // 201 Export files to another Directory
                "Оставшееся время", // 688 Remaining time
                "Сохранить открытый(е) файл(ы) в новую папку с таким же именем", // 665 Save opened file(s) to a new folder with same name
                "Неоднозначное значение", // 98 Indefinite value
                "Успешно разблокировано!", // 649 Successfully unlocked!
                "В демо-версии можно экспортировать только 10 секунд видео.", // 506 Only 2 seconds video can be exported in the demo version.
                "Сохранить проект как", // 414 save project as
                "Стиль", // 131 style
                "Контейнер", // 685 Container
                "Второе видео", // 255 Second Video
            };
        }
    }
}
