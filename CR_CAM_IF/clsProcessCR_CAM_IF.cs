/*
 * Base for process steps. It holds the shared state, such as the owner control, labels, logger,
 * comFR link and inspectProperty, all assigned from outside except DelegateWriteText. Entry sets
 * sequenceResult to Doing, or to Done when isRunProcess is false. Derived Do methods check for
 * Doing, so a Done result skips their work, and Exit logs that the sequence was skipped.
 */
using System;
using System.Windows.Forms;
using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
    public class clsProcessCR_CAM_IF : clsProcess
    {
        public clsProcessCR_CAM_IF()
        {
            // Only DelegateWriteText is created here; the other fields must be set before Entry,
            // Do or Exit are called.
            DelegateWriteText = new MioDelegateWriteText();
        }
        #region 共通変数
        //Window for getting width pixel
        public System.Windows.Forms.Control ownControl;
        public MioDelegateWriteText DelegateWriteText;
        //logger
        public NtdLogger Logger;
        public NtdCommunicateFR comFR;
        public DateTime dtNow;

        public bool isRunProcess = false;

        public Label lblResult;
        public Label lblValue;
        public ResultType sequenceResult;

        public int ErrorLocation;
        public NtdDefine.SummaryCsvStruct SummaryCsv;

        /// <summary>
        /// Inspection用のプロパティ。
        /// 外部からハンドリングする場合は、このプロパティを参照して進めてください。
        /// Inspectionクラスが参照を共有すると、収集用大容量メモリ内容が破壊される可能性があります
        /// </summary>
        public clsPropertyInspection inspectProperty;
        public string sequenceTitle; //改行を含むシーケンスタイトル文字列
        #endregion


        public override bool Entry()
        {
            //*********************
            writeTrace("初期化処理");
            //*********************
            sequenceResult = ResultType.Doing;


            //*********************
            //初期化処理
            //*********************
            if (isRunProcess == false)
            {
                // Done makes the Doing checks in derived Do methods fail, so no commands are sent.
                sequenceResult = ResultType.Done;
            }

            return false;
        }

        public override bool Do()
        {
            //*********************
            writeTrace("メイン処理");
            //*********************
            return false;
        }

        public override bool Exit()
        {
            //*********************
            writeTrace("終了処理");
            //*********************
            if (isRunProcess == false)
            {
                //検査をスキップした場合はログに表示させる。
                Logger.WriteWithDateTime("This sequence was skipped." + Environment.NewLine);
            }
            return false;
        }

        /// <summary>
        /// Sets the background to Define.COLOR_HAND_OK and then writes resultString, both through
        /// DelegateWriteText using ownControl.
        /// </summary>
        protected void setLabelHandOK(string resultString, Label lblTarget)
        {
            DelegateWriteText.setBackGroundColor(Define.COLOR_HAND_OK, ownControl, lblTarget);
            DelegateWriteText.writeText(resultString, ownControl, lblTarget);
        }
    }
}
