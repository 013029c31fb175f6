namespace WeldaRa
{
    /// <summary>
    /// The application file: the last module and group, the serial port settings, the loop and
    /// NG settings and the test counters.
    /// </summary>
    public class SettingApplicationCR_CAM_IF : SettingBase
    {
        /// <summary>
        /// When the test counters are cleared. ExcuteTestCountClear is the name the startup code
        /// tests; it is the same value as CLEAR_WHEN_STARTING_SOFTWARE.
        /// </summary>
        public enum CLEAR_SETTING
        {
            NOT_CLEAR,
            CLEAR_WHEN_CHANGE_SEQ_FILE,
            CLEAR_WHEN_STARTING_SOFTWARE,
            CLEAR_WHEN_START_BUTTON_PUSH,
            ExcuteTestCountClear = CLEAR_WHEN_STARTING_SOFTWARE
        }

        public ExpString LastModuleName = new ExpString();
        /// <summary>
        /// Group file name in the country-code folder.
        /// </summary>
        public ExpString LastGroupName = new ExpString();
        public CLEAR_SETTING ClearSetting = CLEAR_SETTING.NOT_CLEAR;
        public TestCount ExecuteTestCount = new TestCount();

        /// <summary>
        /// 0 = ON, 1 = OFF (Define.SERIALEXECUTE_ON / SERIALEXECUTE_OFF).
        /// </summary>
        public ExpInt SerialOutputResult = new ExpInt();
        public ExpInt SerialStartInspection = new ExpInt();
        public ExpString ComPortSerial = new ExpString();
        public ExpString ComPortIRNOP = new ExpString();
        public ExpInt SerialBaudrate = new ExpInt();

        public ExpBool LoopSettingEnable = new ExpBool();
        /// <summary>
        /// Kept as the text typed in the Setting dialog.
        /// </summary>
        public ExpString LoopSettingCount = new ExpString();
        public ExpBool NGSetting = new ExpBool();

        #region 構造体
        /// <summary>
        /// The test counters. A class, so that the counters can be incremented in place.
        /// </summary>
        public class TestCount
        {
            public int TOTAL;
            public int OK;
            public int HAND_OK;
            public int NG;
            public int STOP;
            public int ERROR;
            public int CHECKOK;
            public int CHECKNG;
        }
        #endregion
    }
}
