/*
 * Holds Chinese caption strings, one instance field per control of the main form, alongside a
 * single static switch, fyi.
 */
namespace TestDataGridViewRowStyle
{
    /// <summary>
    /// 中文界面文字; fyi = false 时保留设计器的英文
    /// </summary>
    public class Form1_String_China
    {
        /// <summary>
        /// Because fyi is static, every instance shares it; its false default leaves the English
        /// texts in place until code sets it to true.
        /// </summary>
        public static bool fyi = false;
        public string KJ_button1 = "放大";
        public string KJ_button3 = "缩小";
        public string KJ_label4 = "波特率:";
        public string KJ_button5 = "点阵图";
        public string KJ_button6 = "打开";
        public string KJ_button7 = "下载";
        public string KJ_button2 = "播放";
        public string KJ_button4 = "暂停";
        public string KJ_button8 = "重播";
        public string KJ_button9 = "扫描:";
        public string KJ_toolStripLabel10 = "加载wav";
        public string KJ_toolStripLabel20 = "加载tv";
        public string KJ_groupBox2 = "演示";
        public string KJ_toolStripStatusLabel1 = "播放时间：";
        public string KJ_toolStripStatusLabel3 = "光标 :";
    }
}
