/*
 * Builds an in-memory table of interface text for one language and answers lookups against it by
 * string ID. The constructor passes the language code to the private filler. The filler clears the
 * table and adds the same 65 IDs for whichever of the ten accepted codes matches exactly; an
 * unmatched code leaves the table empty. After construction nothing writes to the table again, so
 * every lookup reads the entries chosen at construction. A lookup whose ID is absent returns the
 * requested ID itself, so callers always get the argument or a stored value back, never null.
 */
using System;
using System.Collections.Generic;

namespace Sollano.Tools.Mlang
{
    /// <summary>
    /// Each instance owns its own dictionary and is tied to one language for its whole life. The
    /// only code that fills the table runs from the constructor, so showing text in another
    /// language means building a new instance with a different code. The filler runs and finishes
    /// before any caller can reach GetStringByID, so after construction the table is only read.
    /// </summary>
    public class MLG_GARNOBEX
    {
        /// <summary>
        /// Maps a string ID such as "IDS_CLOSE" to the text for the chosen language. It starts as
        /// null and InitString allocates it during construction. It then stays allocated for the
        /// life of the object, even when the language code matched nothing and the table holds no
        /// entries.
        /// </summary>
        private Dictionary<string, string> m_LangStrings = null;

        //Constructor
        public MLG_GARNOBEX(string langIDStr)
        {
            // Construction finishes normally whether or not the code is one of the accepted
            // spellings; an unmatched code gives an empty table, not an exception. A null
            // langIDStr is different: the first CompareTo call inside InitString dereferences it
            // and throws NullReferenceException, so the constructor needs a non-null code.
            InitString(langIDStr);
        }

        //Get string by ID, or the ID itself when it is not found.
        public string GetStringByID(string strID)
        {
            // This starting value never reaches the caller. TryGetValue assigns ret on both
            // outcomes, and on a miss the method returns strID rather than ret.
            string ret = "";

            // Trace with an ENGLISH instance: "IDS_CANCEL" is present, so "Cancel" is returned;
            // "IDS_MISSING" is absent, so the else branch returns "IDS_MISSING" unchanged. With an
            // unmatched language the table is empty, so every ID comes back as passed in. Keys use
            // the dictionary's default string comparer, which is ordinal and case-sensitive, so
            // "ids_cancel" misses and is returned as typed. A null strID makes TryGetValue throw
            // ArgumentNullException instead of falling back. A key that is present returns its
            // stored value as it is, whatever that value holds.
            if ((null != m_LangStrings) && (true == m_LangStrings.TryGetValue(strID, out ret))) return ret;
            else return strID;
        }

        //Fill the string table for the given language.
        private int InitString(string langIDStr)
        {
            // Result of the fill. It stays 0 when langIDStr matches none of the branches and is
            // set to 1 at the end of whichever branch runs. No other value is produced.
            int ret = 0;
            // Allocates the dictionary the first time a fill runs. If a fill ran again on the same
            // instance, it would reuse the existing dictionary and depend on the Clear below to
            // drop the old entries.
            if (null == m_LangStrings) m_LangStrings = new Dictionary<string, string>();

            // All of the per-language work is nested under this test, so the method never touches
            // a null dictionary.
            if (null != m_LangStrings)
            {
                // Clearing before adding protects a repeated fill in two ways. Dictionary.Add
                // would otherwise throw ArgumentException on IDs already present from an earlier
                // fill. An unmatched code would otherwise leave stale entries from an earlier
                // language instead of an empty table.
                m_LangStrings.Clear();

                // The codes are tested one after another with String.CompareTo, which compares
                // under the current culture and treats different letter case as unequal. Only the
                // exact spellings used in these conditions match: "CHS" fills the table, but "chs"
                // or "CHS " falls through every branch and leaves it empty. The first matching
                // branch is the only one that runs, because the rest sit behind else.
                if (langIDStr.CompareTo("CHS") == 0)
                {
                    // Every accepted branch adds the same 65 IDs in the same order, so an ID found
                    // in one language's table is found in all ten. A new ID therefore has to be
                    // added to each branch. Otherwise, lookups for it in the languages without it
                    // return the bare ID. Within a branch each ID may appear only once, because
                    // Add throws ArgumentException on a duplicate key and that would abort
                    // construction.
                    m_LangStrings.Add("IDS_YES", "是");
                    m_LangStrings.Add("IDS_NO", "否");
                    // IDS_OK and IDS_CONFIRM are separate IDs with their own text in each table. A
                    // caller picks the text by ID, and changing one entry leaves the other as it
                    // was.
                    m_LangStrings.Add("IDS_OK", "确定");
                    m_LangStrings.Add("IDS_CANCEL", "取消");
                    m_LangStrings.Add("IDS_CLOSE", "关闭");
                    m_LangStrings.Add("IDS_LEARNMORE", "了解更多");
                    m_LangStrings.Add("IDS_VER_CHT", "繁体中文");
                    m_LangStrings.Add("IDS_VER_CHS", "简体中文");
                    m_LangStrings.Add("IDS_VER_ENG", "英文");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "界面语系");
                    m_LangStrings.Add("IDS_MANUAL", "使用者手册");
                    m_LangStrings.Add("IDS_ABOUT", "关于");
                    m_LangStrings.Add("IDS_MINIMIZE", "缩小");
                    m_LangStrings.Add("IDS_SETTING", "设置");
                    m_LangStrings.Add("IDS_DOWNLOAD", "下载");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "笔迹粗细");
                    m_LangStrings.Add("IDS_PEN_COLOR", "笔迹颜色");
                    m_LangStrings.Add("IDS_LEAVE", "离开");
                    m_LangStrings.Add("IDS_CONTINUE", "继续");
                    // This prompt sits beside IDS_LEAVE and IDS_CONTINUE as a separate ID. Prompt
                    // and button labels are looked up independently, and each may be edited
                    // without touching the others.
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "离开或是继续?");
                    m_LangStrings.Add("IDS_NOHARDWARE", "侦测不到签名板硬件");
                    // IDS_APP_TITLE holds the same Latin-script text in all three tables that have
                    // non-empty text, so the title reads the same whichever of those codes is
                    // chosen.
                    m_LangStrings.Add("IDS_APP_TITLE", "SollaNo eSignature");
                    m_LangStrings.Add("IDS_PEN_SETTING", "笔迹设定");
                    m_LangStrings.Add("IDS_COLOR_RED", "红色");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "黑色");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "蓝色");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "绿色");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "黄色");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "橙色");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "紫色");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "PDF签名使用说明");
                    // The tutorial steps are seven separate IDs, and each step's number is part of
                    // the stored text, for example "1. " at the start of this value. A caller that
                    // shows them in order should not add its own numbering.
                    // IDS_TUTORIAL_TIPS_1_NOTE belongs with step 1 but is looked up on its own ID.
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "1. 开启签名文件后，点击[填写和签名]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "备注：如无显示[填写和签署]，请更新Acrobat Reader DC至最新版本，并且到工具栏中点选[检视]，选择[显示/隐藏]里的[工具窗格]或直接点选[工具]/[填写和签署]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "2. 进入[添加和签名]，请点击[签名]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "3.请点击[添加签名]。");
                    // This note is split across two IDs, and the first ends in the middle of a
                    // sentence; in the ENGLISH table it ends with "please click on". Whatever
                    // appears between the two halves is not stored here, so a caller must join
                    // them or place content between them.
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "备注：如原先有其他签名，请先点选");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "清除上一次签名，然后再次新增签名。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "4. 选择[图像]，并点击[选择图像]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "5.您会看到[选择影像]视窗，请将送出的签名鼠标游标点击在[档案名称]中，接着点击确认按钮。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "6. 您可以看到您的手写签名显示在萤幕上，请点击[应用]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "7. 请将手写签名移至您要签名的位置中，储存档案后即完成签名。");
                    // A second numbered sequence of six IDs follows, separate from the seven
                    // tutorial steps. Again the step numbers are written into the text, and the
                    // two sequences share no IDs.
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "1. 开启需进行签名的PDF档案");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "2. 点击PDF内需进行签名的位置.");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "3. 选择[影像]，接着在编辑框输入姓名，并点击[选择影像]。");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "4. 您会看到[选择影像]窗口，请将鼠标光标点击在[文件名]中，签名后接着点击确认钮送出。");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "5.您可以看到您的手写签名显示在屏幕上，请点击[套用]。");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "6. 在PDF内点击[Click to Sign]，完成签名流程。");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "最大化");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "往下还原");
                    m_LangStrings.Add("IDS_CONFIRM", "确认");
                    m_LangStrings.Add("IDS_CLEAR", "清除");
                    // This heading ends with a colon, and the two TIP IDs after it carry the
                    // numbers 1 and 2 in their text. IDS_NOHARDWARE is a separate, shorter entry
                    // with its own ID, and changing one leaves the other unchanged.
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "无法侦测到签名板，请确认下列可能原因：");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "1.请确认是否接上签名板。");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "2.请确认是否安装签名板驱动程序。");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "请选择装置：");
                    m_LangStrings.Add("IDS_AUTO_FIT", "自动适应");
                    m_LangStrings.Add("IDS_SIGN", "签名");
                    m_LangStrings.Add("IDS_DATEINFO", "日期/时间信息");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "蒙恬pdf查看器");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "好好签");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "使用蒙恬pdf查看器进行签名前,请先关闭其它pdf软件。");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "不再显示此讯息。");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "提示");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "双击这里，开启SollaNo eSignature工具栏");
                    // The value contains a "\n" escape, so it shows as two lines wherever a
                    // newline is honoured. Here both numbered items sit inside one ID, unlike the
                    // tutorial steps, which use one ID per step.
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "1.请开启编辑软件。\n2.请在签名板上进行签名并点选签名板的确认钮送出签名。");
                    // Marks this code as matched. The return value is the only place InitString
                    // reports whether a branch ran.
                    ret = 1;
                }
                else if (langIDStr.CompareTo("CHT") == 0)
                {
                    m_LangStrings.Add("IDS_YES", "是");
                    m_LangStrings.Add("IDS_NO", "否");
                    m_LangStrings.Add("IDS_OK", "確定");
                    m_LangStrings.Add("IDS_CANCEL", "取消");
                    m_LangStrings.Add("IDS_CLOSE", "關閉");
                    m_LangStrings.Add("IDS_LEARNMORE", "了解更多");
                    m_LangStrings.Add("IDS_VER_CHT", "繁體中文");
                    m_LangStrings.Add("IDS_VER_CHS", "簡體中文");
                    m_LangStrings.Add("IDS_VER_ENG", "英文");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "介面語系");
                    m_LangStrings.Add("IDS_MANUAL", "使用者手冊");
                    m_LangStrings.Add("IDS_ABOUT", "關於");
                    m_LangStrings.Add("IDS_MINIMIZE", "縮小");
                    m_LangStrings.Add("IDS_SETTING", "設定");
                    m_LangStrings.Add("IDS_DOWNLOAD", "下載");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "筆跡粗細");
                    m_LangStrings.Add("IDS_PEN_COLOR", "筆跡顏色");
                    m_LangStrings.Add("IDS_LEAVE", "離開");
                    m_LangStrings.Add("IDS_CONTINUE", "繼續");
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "離開或是繼續?");
                    m_LangStrings.Add("IDS_NOHARDWARE", "偵測不到簽名板硬體");
                    m_LangStrings.Add("IDS_APP_TITLE", "SollaNo eSignature");
                    m_LangStrings.Add("IDS_PEN_SETTING", "筆跡設定");
                    m_LangStrings.Add("IDS_COLOR_RED", "紅色");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "黑色");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "藍色");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "綠色");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "黃色");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "橙色");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "紫色");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "PDF簽名使用說明");
                    // As in the CHS branch, the step number is written into the stored text, so
                    // this branch and the CHS branch give callers text in the same form.
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "1. 開啟簽名檔後，點擊[填寫和簽署]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "備註：如無顯示[填寫和簽署]，請更新Acrobat Reader DC至最新版本，並且到工具列中點選[檢視]，選擇[顯示/隱藏]裡的[工具窗格]或直接點選[工具]/[填寫和簽署]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "2. 進入[填寫和簽署]，請點擊[簽署]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "3. 請點擊[新增簽名]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "備註：如原先有其他簽名，請先點選");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "清除上一次簽名，然後再次新增簽名。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "4. 選擇[影像]，並點擊[選擇影像]。");
                    // Each value here is independent of the CHS entry with the same ID. Editing
                    // one table's text has no effect on any other table.
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "5. 您會看到[選擇影像]視窗，請將要送出的簽名滑鼠游標點擊在[檔案名]中，接著點擊確認按鈕。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "6. 您可以看到您的手寫簽名顯示在螢幕上，請點擊[套用]。");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "7. 請將手寫簽名移至您要簽名的位置中，儲存檔案後即完成簽名。");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "1. 開啟需進行簽名的PDF檔案");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "2. 點擊PDF內需進行簽名的位置.");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "3. 選擇[影像]，接著在編輯框輸入姓名，並點擊[選擇影像]。");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "4. 您會看到[選擇影像]視窗，請將滑鼠游標點擊在[檔案名稱]中，簽名後接著點擊[確認鈕]送出。");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "5.您可以看到您的手寫簽名顯示在螢幕上，請點擊[套用]。");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "6. 在PDF內點擊[Click to Sign]，完成簽名流程。");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "最大化");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "往下還原");
                    m_LangStrings.Add("IDS_CONFIRM", "確認");
                    m_LangStrings.Add("IDS_CLEAR", "清除");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "無法偵測到簽名板，請確認下列可能原因：");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "1.請確認是否接上簽名板。");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "2.請確認是否安裝簽名板驅動程式。");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "請選擇裝置：");
                    m_LangStrings.Add("IDS_AUTO_FIT", "自動適應");
                    m_LangStrings.Add("IDS_SIGN", "簽名");
                    m_LangStrings.Add("IDS_DATEINFO", "日期/時間資訊");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "蒙恬pdf檢視器");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "好好簽");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "使用蒙恬pdf檢視器進行簽名前,請先關閉其它pdf軟體。");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "不再顯示此訊息。");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "提示");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "雙擊這裡，開啟SollaNo eSignature工具列");
                    // Same "\n" split as the CHS entry under this ID, so a caller's layout for
                    // this text works for both tables.
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "1.請開啟編輯軟體。\n2.請在簽名板上進行簽名並點選簽名板的確認鈕送出簽名。");
                    // Marks the CHT code as matched, giving the same result as the CHS branch.
                    ret = 1;
                }
                else if (langIDStr.CompareTo("ENGLISH") == 0)
                {
                    // These English values fill the same 65 IDs. They are the only table here in
                    // Latin script apart from the title, which is shared.
                    m_LangStrings.Add("IDS_YES", "Yes");
                    m_LangStrings.Add("IDS_NO", "No");
                    m_LangStrings.Add("IDS_OK", "Confirm");
                    m_LangStrings.Add("IDS_CANCEL", "Cancel");
                    m_LangStrings.Add("IDS_CLOSE", "Close");
                    m_LangStrings.Add("IDS_LEARNMORE", "Learn more");
                    m_LangStrings.Add("IDS_VER_CHT", "Traditional Chinese");
                    m_LangStrings.Add("IDS_VER_CHS", "Simplified Chinese");
                    m_LangStrings.Add("IDS_VER_ENG", "English");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "Language");
                    m_LangStrings.Add("IDS_MANUAL", "User Manual");
                    m_LangStrings.Add("IDS_ABOUT", "About");
                    m_LangStrings.Add("IDS_MINIMIZE", "Minimize");
                    m_LangStrings.Add("IDS_SETTING", "Setting");
                    m_LangStrings.Add("IDS_DOWNLOAD", "Download");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "Ink Width");
                    m_LangStrings.Add("IDS_PEN_COLOR", "Ink Color");
                    m_LangStrings.Add("IDS_LEAVE", "Exit");
                    m_LangStrings.Add("IDS_CONTINUE", "Continue");
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "Exit or Continue?");
                    // This value is a full sentence, while IDS_NOT_DETECT_DEVICE and its two tips
                    // further down give a longer form. The two entries are looked up separately.
                    m_LangStrings.Add("IDS_NOHARDWARE", "The Signature Pad is disconnected with the computer.");
                    m_LangStrings.Add("IDS_APP_TITLE", "SollaNo eSignature");
                    m_LangStrings.Add("IDS_PEN_SETTING", "Inking Setting");
                    m_LangStrings.Add("IDS_COLOR_RED", "Red");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "Black");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "Blue");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "Green");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "Yellow");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "Orange");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "Purple");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "PDF Signature Instruction");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "1. Open the document then click [Fill & Sign]");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "Note:  If you can’t find [Fill & Sign], please go to tool bar and click [View], select the [Tools Pane] in [Show/Hide] or select [Tools]/[Fill & Sign]/[Open]");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "2. Go to [Fill & Sign] and click on [Sign]");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "3. Please click [Add Signature].");
                    // As in the other tables, the note is split across this ID and the next, and
                    // this half ends mid-sentence.
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "Note: If there is any previous signature, please click on");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "to clear then add new signature.");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "4. Select [Image] and click [Select Image].");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "5. You will see the [Select Image] window, please locate the mouse on the [File name], then click [confirm] button.");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "6. You will see your signature on the screen, please click [Apply].");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "7. Please relocate the signature to the sign area and save file to finish signing.");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "1. Open PDF document");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "2. Click at the place in PDF document where you want to sign.");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "3. Choose [Image], then input your name in edit box, and click [Select image]。");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "4. You will see the [Select Image] window, please locate the mouse on the [File name], After signed to click [confirm] button。");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "5. You will see your signature on the screen, please click [Apply].");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "6. Please click [Click to Sign] in PDF document.");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "Maximize");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "Restore Down");
                    m_LangStrings.Add("IDS_CONFIRM", "OK");
                    m_LangStrings.Add("IDS_CLEAR", "Clear");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "Detect the signature pad fail, please check the status as below:");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "1. Please check the signature pad is connected with the computer or not.");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "2. Please check the signature pad driver is installed or not.");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "Please select device:");
                    m_LangStrings.Add("IDS_AUTO_FIT", "Auto fit");
                    m_LangStrings.Add("IDS_SIGN", "Signature");
                    m_LangStrings.Add("IDS_DATEINFO", "Date/Time Information");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "SollaNo pdf");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "BreezySign");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "Please close other pdf software before signing with SollaNo pdf.");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "Don't show this message again.");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "Tip");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "Double click here to open the SollaNo eSignature toolbar");
                    // This value also holds one "\n", so it shows as two lines like the Chinese
                    // entries under the same ID. Its first line adds example programs that the
                    // Chinese text does not have.
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "1.Please double click the editing software, such as: word, excel.\n2.Please sign on the signature pad and click the OK button on the signature pad to send your signature.");
                    // Marks the ENGLISH code as matched.
                    ret = 1;
                }
                else if (langIDStr.CompareTo("KOREAN") == 0)
                {
                    // Each Add here uses an ID from the shared list, in the same position as in
                    // the CHS branch. Comparing branches line against line therefore shows whether
                    // their key sets agree.
                    m_LangStrings.Add("IDS_YES", "");
                    m_LangStrings.Add("IDS_NO", "");
                    m_LangStrings.Add("IDS_OK", "");
                    m_LangStrings.Add("IDS_CANCEL", "");
                    m_LangStrings.Add("IDS_CLOSE", "");
                    m_LangStrings.Add("IDS_LEARNMORE", "");
                    m_LangStrings.Add("IDS_VER_CHT", "");
                    m_LangStrings.Add("IDS_VER_CHS", "");
                    m_LangStrings.Add("IDS_VER_ENG", "");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "");
                    m_LangStrings.Add("IDS_MANUAL", "");
                    m_LangStrings.Add("IDS_ABOUT", "");
                    m_LangStrings.Add("IDS_MINIMIZE", "");
                    m_LangStrings.Add("IDS_SETTING", "");
                    m_LangStrings.Add("IDS_DOWNLOAD", "");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "");
                    m_LangStrings.Add("IDS_PEN_COLOR", "");
                    m_LangStrings.Add("IDS_LEAVE", "");
                    m_LangStrings.Add("IDS_CONTINUE", "");
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "");
                    m_LangStrings.Add("IDS_NOHARDWARE", "");
                    m_LangStrings.Add("IDS_APP_TITLE", "");
                    m_LangStrings.Add("IDS_PEN_SETTING", "");
                    m_LangStrings.Add("IDS_COLOR_RED", "");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "");
                    m_LangStrings.Add("IDS_CONFIRM", "");
                    m_LangStrings.Add("IDS_CLEAR", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "");
                    m_LangStrings.Add("IDS_AUTO_FIT", "");
                    m_LangStrings.Add("IDS_SIGN", "");
                    m_LangStrings.Add("IDS_DATEINFO", "");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "");
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "");
                    // Marks the KOREAN code as matched. From here on the result is 1 whatever
                    // values were stored.
                    ret = 1;
                }
                else if (langIDStr.CompareTo("JAPANESE") == 0)
                {
                    m_LangStrings.Add("IDS_YES", "");
                    m_LangStrings.Add("IDS_NO", "");
                    m_LangStrings.Add("IDS_OK", "");
                    m_LangStrings.Add("IDS_CANCEL", "");
                    m_LangStrings.Add("IDS_CLOSE", "");
                    m_LangStrings.Add("IDS_LEARNMORE", "");
                    m_LangStrings.Add("IDS_VER_CHT", "");
                    m_LangStrings.Add("IDS_VER_CHS", "");
                    m_LangStrings.Add("IDS_VER_ENG", "");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "");
                    m_LangStrings.Add("IDS_MANUAL", "");
                    m_LangStrings.Add("IDS_ABOUT", "");
                    m_LangStrings.Add("IDS_MINIMIZE", "");
                    m_LangStrings.Add("IDS_SETTING", "");
                    m_LangStrings.Add("IDS_DOWNLOAD", "");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "");
                    m_LangStrings.Add("IDS_PEN_COLOR", "");
                    m_LangStrings.Add("IDS_LEAVE", "");
                    m_LangStrings.Add("IDS_CONTINUE", "");
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "");
                    m_LangStrings.Add("IDS_NOHARDWARE", "");
                    m_LangStrings.Add("IDS_APP_TITLE", "");
                    m_LangStrings.Add("IDS_PEN_SETTING", "");
                    m_LangStrings.Add("IDS_COLOR_RED", "");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "");
                    m_LangStrings.Add("IDS_CONFIRM", "");
                    m_LangStrings.Add("IDS_CLEAR", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "");
                    m_LangStrings.Add("IDS_AUTO_FIT", "");
                    m_LangStrings.Add("IDS_SIGN", "");
                    m_LangStrings.Add("IDS_DATEINFO", "");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "");
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "");
                    // Marks the JAPANESE code as matched.
                    ret = 1;
                }
                else if (langIDStr.CompareTo("FRENCH") == 0)
                {
                    m_LangStrings.Add("IDS_YES", "");
                    m_LangStrings.Add("IDS_NO", "");
                    m_LangStrings.Add("IDS_OK", "");
                    m_LangStrings.Add("IDS_CANCEL", "");
                    m_LangStrings.Add("IDS_CLOSE", "");
                    m_LangStrings.Add("IDS_LEARNMORE", "");
                    m_LangStrings.Add("IDS_VER_CHT", "");
                    m_LangStrings.Add("IDS_VER_CHS", "");
                    m_LangStrings.Add("IDS_VER_ENG", "");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "");
                    m_LangStrings.Add("IDS_MANUAL", "");
                    m_LangStrings.Add("IDS_ABOUT", "");
                    m_LangStrings.Add("IDS_MINIMIZE", "");
                    m_LangStrings.Add("IDS_SETTING", "");
                    m_LangStrings.Add("IDS_DOWNLOAD", "");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "");
                    m_LangStrings.Add("IDS_PEN_COLOR", "");
                    m_LangStrings.Add("IDS_LEAVE", "");
                    m_LangStrings.Add("IDS_CONTINUE", "");
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "");
                    m_LangStrings.Add("IDS_NOHARDWARE", "");
                    m_LangStrings.Add("IDS_APP_TITLE", "");
                    m_LangStrings.Add("IDS_PEN_SETTING", "");
                    m_LangStrings.Add("IDS_COLOR_RED", "");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "");
                    m_LangStrings.Add("IDS_CONFIRM", "");
                    m_LangStrings.Add("IDS_CLEAR", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "");
                    m_LangStrings.Add("IDS_AUTO_FIT", "");
                    m_LangStrings.Add("IDS_SIGN", "");
                    m_LangStrings.Add("IDS_DATEINFO", "");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "");
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "");
                    // Marks the FRENCH code as matched.
                    ret = 1;
                }
                else if (langIDStr.CompareTo("GERMAN") == 0)
                {
                    m_LangStrings.Add("IDS_YES", "");
                    m_LangStrings.Add("IDS_NO", "");
                    m_LangStrings.Add("IDS_OK", "");
                    m_LangStrings.Add("IDS_CANCEL", "");
                    m_LangStrings.Add("IDS_CLOSE", "");
                    m_LangStrings.Add("IDS_LEARNMORE", "");
                    m_LangStrings.Add("IDS_VER_CHT", "");
                    m_LangStrings.Add("IDS_VER_CHS", "");
                    m_LangStrings.Add("IDS_VER_ENG", "");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "");
                    m_LangStrings.Add("IDS_MANUAL", "");
                    m_LangStrings.Add("IDS_ABOUT", "");
                    m_LangStrings.Add("IDS_MINIMIZE", "");
                    m_LangStrings.Add("IDS_SETTING", "");
                    m_LangStrings.Add("IDS_DOWNLOAD", "");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "");
                    m_LangStrings.Add("IDS_PEN_COLOR", "");
                    m_LangStrings.Add("IDS_LEAVE", "");
                    m_LangStrings.Add("IDS_CONTINUE", "");
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "");
                    m_LangStrings.Add("IDS_NOHARDWARE", "");
                    m_LangStrings.Add("IDS_APP_TITLE", "");
                    m_LangStrings.Add("IDS_PEN_SETTING", "");
                    m_LangStrings.Add("IDS_COLOR_RED", "");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "");
                    m_LangStrings.Add("IDS_CONFIRM", "");
                    m_LangStrings.Add("IDS_CLEAR", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "");
                    m_LangStrings.Add("IDS_AUTO_FIT", "");
                    m_LangStrings.Add("IDS_SIGN", "");
                    m_LangStrings.Add("IDS_DATEINFO", "");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "");
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "");
                    // Marks the GERMAN code as matched.
                    ret = 1;
                }
                else if (langIDStr.CompareTo("ITALIAN") == 0)
                {
                    m_LangStrings.Add("IDS_YES", "");
                    m_LangStrings.Add("IDS_NO", "");
                    m_LangStrings.Add("IDS_OK", "");
                    m_LangStrings.Add("IDS_CANCEL", "");
                    m_LangStrings.Add("IDS_CLOSE", "");
                    m_LangStrings.Add("IDS_LEARNMORE", "");
                    m_LangStrings.Add("IDS_VER_CHT", "");
                    m_LangStrings.Add("IDS_VER_CHS", "");
                    m_LangStrings.Add("IDS_VER_ENG", "");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "");
                    m_LangStrings.Add("IDS_MANUAL", "");
                    m_LangStrings.Add("IDS_ABOUT", "");
                    m_LangStrings.Add("IDS_MINIMIZE", "");
                    m_LangStrings.Add("IDS_SETTING", "");
                    m_LangStrings.Add("IDS_DOWNLOAD", "");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "");
                    m_LangStrings.Add("IDS_PEN_COLOR", "");
                    m_LangStrings.Add("IDS_LEAVE", "");
                    m_LangStrings.Add("IDS_CONTINUE", "");
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "");
                    m_LangStrings.Add("IDS_NOHARDWARE", "");
                    m_LangStrings.Add("IDS_APP_TITLE", "");
                    m_LangStrings.Add("IDS_PEN_SETTING", "");
                    m_LangStrings.Add("IDS_COLOR_RED", "");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "");
                    m_LangStrings.Add("IDS_CONFIRM", "");
                    m_LangStrings.Add("IDS_CLEAR", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "");
                    m_LangStrings.Add("IDS_AUTO_FIT", "");
                    m_LangStrings.Add("IDS_SIGN", "");
                    m_LangStrings.Add("IDS_DATEINFO", "");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "");
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "");
                    // Marks the ITALIAN code as matched.
                    ret = 1;
                }
                else if (langIDStr.CompareTo("SPANISH") == 0)
                {
                    m_LangStrings.Add("IDS_YES", "");
                    m_LangStrings.Add("IDS_NO", "");
                    m_LangStrings.Add("IDS_OK", "");
                    m_LangStrings.Add("IDS_CANCEL", "");
                    m_LangStrings.Add("IDS_CLOSE", "");
                    m_LangStrings.Add("IDS_LEARNMORE", "");
                    m_LangStrings.Add("IDS_VER_CHT", "");
                    m_LangStrings.Add("IDS_VER_CHS", "");
                    m_LangStrings.Add("IDS_VER_ENG", "");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "");
                    m_LangStrings.Add("IDS_MANUAL", "");
                    m_LangStrings.Add("IDS_ABOUT", "");
                    m_LangStrings.Add("IDS_MINIMIZE", "");
                    m_LangStrings.Add("IDS_SETTING", "");
                    m_LangStrings.Add("IDS_DOWNLOAD", "");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "");
                    m_LangStrings.Add("IDS_PEN_COLOR", "");
                    m_LangStrings.Add("IDS_LEAVE", "");
                    m_LangStrings.Add("IDS_CONTINUE", "");
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "");
                    m_LangStrings.Add("IDS_NOHARDWARE", "");
                    m_LangStrings.Add("IDS_APP_TITLE", "");
                    m_LangStrings.Add("IDS_PEN_SETTING", "");
                    m_LangStrings.Add("IDS_COLOR_RED", "");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "");
                    m_LangStrings.Add("IDS_CONFIRM", "");
                    m_LangStrings.Add("IDS_CLEAR", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "");
                    m_LangStrings.Add("IDS_AUTO_FIT", "");
                    m_LangStrings.Add("IDS_SIGN", "");
                    m_LangStrings.Add("IDS_DATEINFO", "");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "");
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "");
                    // Marks the SPANISH code as matched.
                    ret = 1;
                }
                else if (langIDStr.CompareTo("Turkish") == 0)
                {
                    // Same 65 IDs in the same order as every earlier branch, so adding an ID
                    // elsewhere means adding it here too.
                    m_LangStrings.Add("IDS_YES", "");
                    m_LangStrings.Add("IDS_NO", "");
                    m_LangStrings.Add("IDS_OK", "");
                    m_LangStrings.Add("IDS_CANCEL", "");
                    m_LangStrings.Add("IDS_CLOSE", "");
                    m_LangStrings.Add("IDS_LEARNMORE", "");
                    m_LangStrings.Add("IDS_VER_CHT", "");
                    m_LangStrings.Add("IDS_VER_CHS", "");
                    m_LangStrings.Add("IDS_VER_ENG", "");
                    m_LangStrings.Add("IDS_UI_LANGUAGE", "");
                    m_LangStrings.Add("IDS_MANUAL", "");
                    m_LangStrings.Add("IDS_ABOUT", "");
                    m_LangStrings.Add("IDS_MINIMIZE", "");
                    m_LangStrings.Add("IDS_SETTING", "");
                    m_LangStrings.Add("IDS_DOWNLOAD", "");
                    m_LangStrings.Add("IDS_PEN_WIDTH", "");
                    m_LangStrings.Add("IDS_PEN_COLOR", "");
                    m_LangStrings.Add("IDS_LEAVE", "");
                    m_LangStrings.Add("IDS_CONTINUE", "");
                    m_LangStrings.Add("IDS_LEAVEORCONTINUE", "");
                    m_LangStrings.Add("IDS_NOHARDWARE", "");
                    m_LangStrings.Add("IDS_APP_TITLE", "");
                    m_LangStrings.Add("IDS_PEN_SETTING", "");
                    m_LangStrings.Add("IDS_COLOR_RED", "");
                    m_LangStrings.Add("IDS_COLOR_BLACK", "");
                    m_LangStrings.Add("IDS_COLOR_BLUE", "");
                    m_LangStrings.Add("IDS_COLOR_GREEN", "");
                    m_LangStrings.Add("IDS_COLOR_YELLOW", "");
                    m_LangStrings.Add("IDS_COLOR_ORANGE", "");
                    m_LangStrings.Add("IDS_COLOR_PURPLE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_FOR_PDF", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_1_NOTE", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE1", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_3_NOTE2", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_4", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_5", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_6", "");
                    m_LangStrings.Add("IDS_TUTORIAL_TIPS_7", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_1", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_2", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_3", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_4", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_5", "");
                    m_LangStrings.Add("IDS_ADOBE_SIGN_ONLINE_TIPS_6", "");
                    m_LangStrings.Add("IDS_MAX_WINDOW", "");
                    m_LangStrings.Add("IDS_NORMAL_WINDOW", "");
                    m_LangStrings.Add("IDS_CONFIRM", "");
                    m_LangStrings.Add("IDS_CLEAR", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_1", "");
                    m_LangStrings.Add("IDS_NOT_DETECT_DEVICE_TIP_2", "");
                    m_LangStrings.Add("IDS_SELECT_DEVICE", "");
                    m_LangStrings.Add("IDS_AUTO_FIT", "");
                    m_LangStrings.Add("IDS_SIGN", "");
                    m_LangStrings.Add("IDS_DATEINFO", "");
                    m_LangStrings.Add("IDS_PPPDFVIEW", "");
                    m_LangStrings.Add("IDS_BREEZYSIGN_TIP", "");
                    m_LangStrings.Add("IDS_PDFVIEW_TIP", "");
                    m_LangStrings.Add("IDS_NOSHOWTIP", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TITLE", "");
                    m_LangStrings.Add("IDS_BALLOONTIP_TEXT", "");
                    m_LangStrings.Add("IDS_TIPWINDOW_TEXT", "");
                    // Marks the Turkish code as matched. This is the last branch, so a code that
                    // reaches past it keeps ret at 0.
                    ret = 1;
                }
            }

            // Returns 1 when one of the ten conditions matched and filled the table, and 0
            // otherwise. In the 0 case the dictionary exists but is empty, so GetStringByID
            // returns every requested ID unchanged.
            return ret;
        }
    }
}
