using System;
using System.Diagnostics;
using System.Windows.Forms;
using ZenneLin;

namespace CR_CAM_IF {
    public partial class FormMain : ZenneLin.MioForm {
        /// <summary>
        /// デリゲート
        /// </summary>
        private delegate void DelegateExecSequenceProc();

        /// <summary>
        /// モーダル画面表示デリゲート
        /// </summary>
        private delegate void ShowModalWindowAtMainThreadDelegate();

        /// <summary>
        /// 「検査を開始してください。」キュー受信時デリゲート
        /// </summary>
        public delegate void StartHandlingForReceivingStartInspectionCueProc();

        /// <summary>
        /// 「検査を開始」ボタン押下 デリゲート
        /// </summary>
        private delegate void StartTest_ClickAtMainThreadDelegate();

        /// <summary>
        /// 状態管理
        /// </summary>
        private struct stateManageType {
            /// <summary>
            /// 状態
            /// </summary>
            public stateType beforeState;

            /// <summary>
            /// 状態
            /// </summary>
            public stateType curState;

            /// <summary>
            /// 状態
            /// </summary>
            public stateType nextState;
        };

        /// <summary>
        /// 状態
        /// </summary>
        private enum stateType {
            /// <summary>
            /// なし
            /// </summary>
            None,

            /// <summary>
            /// システム初期
            /// </summary>
            SystemInitializing,

            /// <summary>
            /// システム待機
            /// </summary>
            SystemWaiting,

            /// <summary>
            /// 検査準備
            /// </summary>
            InspectionPreparing,

            /// <summary>
            /// 検査初期化
            /// </summary>
            InspectionInitializing,

            /// <summary>
            /// 検査結果_シリアルナンバースキャン
            /// </summary>
            Inspection_Result_ScanSerialNumber,

            /// <summary>
            /// 検査結果_接続チェック_DUT
            /// </summary>
            Inspection_Result_CheckDUTConnection,

            /// <summary>
            /// 検査結果_接続チェックIRNOP
            /// </summary>
            Inspection_Result_CheckIRNOPConnection,

            /// <summary>
            /// 検査結果_モジュール情報取得
            /// </summary>
            Inspection_Result_GetModuleInfo,

            /// <summary>
            /// 検査結果_シリアルナンバー書込み
            /// </summary>
            Inspection_Result_WriteSerialNumber,

            /// <summary>
            /// 検査結果_検査ログ書き出し(開始)
            /// </summary>
            Inspection_Result_WriteInspectionLogStart,

            /// <summary>
            /// 検査I/F_バッテリー確認
            /// </summary>
            Inspection_InterFace_CheckBattery,

            /// <summary>
            /// 検査I/F_操作待ち
            /// </summary>
            Inspection_InterFace_WaitHandling,

            /// <summary>
            /// 検査I/F_ヘッドフォン確認_R
            /// </summary>
            Inspection_InterFace_CheckHeadphoneR,

            /// <summary>
            /// 検査I/F_ヘッドフォン確認_L
            /// </summary>
            Inspection_InterFace_CheckHeadphoneL,

            /// <summary>
            /// 検査I/F_マイク確認
            /// </summary>
            Inspection_InterFace_CheckMic,

            /// <summary>
            /// 検査I/F_検査項目を反映する
            /// </summary>
            Inspection_InterFace_RegistryInspectionItems,

            /// <summary>
            /// 検査I/F_赤外線確認
            /// </summary>
            Inspection_InterFace_CheckIR,

            /// <summary>
            /// 検査I/F_扇風機確認
            /// </summary>
            Inspection_InterFace_CheckFANG,

            /// <summary>
            /// 検査カメラ_IN_白テストイメージ取得
            /// </summary>
            Inspection_Camera_IN_GetTestImageWHITE,

            /// <summary>
            /// 検査カメラ_IN_チャートテストイメージ取得
            /// </summary>
            Inspection_Camera_IN_GetTestImageCHART,

            /// <summary>
            /// 検査カメラ_IN_汚れ確認
            /// </summary>
            Inspection_Camera_IN_CheckStain,

            /// <summary>
            /// 検査カメラ_IN_光学軸ズレ確認
            /// </summary>
            Inspection_Camera_IN_CheckOpticalAxisGaps,

            /// <summary>
            /// 検査カメラ_IN_解像度確認
            /// </summary>
            Inspection_Camera_IN_CheckResolution,

            /// <summary>
            /// 検査カメラ_IN_色差確認
            /// </summary>
            Inspection_Camera_IN_CheckColor,

            /// <summary>
            /// 検査カメラ_OL_白テストイメージ取得
            /// </summary>
            Inspection_Camera_OL_GetTestImageWHITE,

            /// <summary>
            /// 検査カメラ_OL_チャートテストイメージ取得
            /// </summary>
            Inspection_Camera_OL_GetTestImageCHART,

            /// <summary>
            /// 検査カメラ_OL_汚れ確認
            /// </summary>
            Inspection_Camera_OL_CheckStain,

            /// <summary>
            /// 検査カメラ_OL_光学軸ズレ確認
            /// </summary>
            Inspection_Camera_OL_CheckOpticalAxisGaps,

            /// <summary>
            /// 検査カメラ_OL_解像度確認
            /// </summary>
            Inspection_Camera_OL_CheckResolution,

            /// <summary>
            /// 検査カメラ_OL_色差確認
            /// </summary>
            Inspection_Camera_OL_CheckColor,

            /// <summary>
            /// 検査カメラ_OR_白テストイメージ取得
            /// </summary>
            Inspection_Camera_OR_GetTestImageWHITE,

            /// <summary>
            /// 検査カメラ_OR_チャートテストイメージ取得
            /// </summary>
            Inspection_Camera_OR_GetTestImageCHART,

            /// <summary>
            /// 検査カメラ_OR_汚れ確認
            /// </summary>
            Inspection_Camera_OR_CheckStain,

            /// <summary>
            /// 検査カメラ_OR_光学軸ズレ確認
            /// </summary>
            Inspection_Camera_OR_CheckOpticalAxisGaps,

            /// <summary>
            /// 検査カメラ_OR_解像度確認
            /// </summary>
            Inspection_Camera_OR_CheckResolution,

            /// <summary>
            /// 検査カメラ_OR_色差確認
            /// </summary>
            Inspection_Camera_OR_CheckColor,

            /// <summary>
            /// 検査カメラ_視差補正計算
            /// </summary>
            Inspection_Camera_CalibrateParallax,

            /// <summary>
            /// 検査カメラ_IN_テストイメージを削除する
            /// </summary>
            Inspection_Camera_IN_DeleteTestImage,

            /// <summary>
            /// 検査カメラ_OL_テストイメージを削除する
            /// </summary>
            Inspection_Camera_OL_DeleteTestImage,

            /// <summary>
            /// 検査カメラ_OR_テストイメージを削除する
            /// </summary>
            Inspection_Camera_OR_DeleteTestImage,

            /// <summary>
            /// 検査結果_目視検査
            /// </summary>
            Inspection_Result_VisualInspect,

            /// <summary>
            /// 検査結果_検査ログ書き出し(OK/NG)
            /// </summary>
            Inspection_Result_WriteInspectionLogOKNG,

            /// <summary>
            /// 検査終了準備
            /// </summary>
            InspectionExiting,

            /// <summary>
            /// 検査終了
            /// </summary>
            InspectionEnd,

            /// <summary>
            /// システム終了
            /// </summary>
            SystemExiting,

            /// <summary>
            /// 終了
            /// </summary>
            End,
        };

        /// <summary>
        /// 処理結果
        /// </summary>
        private enum checkProcessResultType {
            /// <summary>
            /// なし
            /// </summary>
            None,

            /// <summary>
            /// 正常
            /// </summary>
            Normal,

            /// <summary>
            /// 検査I/F
            /// </summary>
            Inspection_InterFace,

            /// <summary>
            /// 検査カメラ_INチャート
            /// </summary>
            Inspection_Camera_CHART_IN,

            /// <summary>
            /// 検査カメラ_OLチャート
            /// </summary>
            Inspection_Camera_CHART_OL,

            /// <summary>
            /// 検査カメラ_ORチャート
            /// </summary>
            Inspection_Camera_CHART_OR,

            /// <summary>
            /// 検査カメラ_IN白色
            /// </summary>
            Inspection_Camera_WHITE_IN,

            /// <summary>
            /// 検査カメラ_OL白色
            /// </summary>
            Inspection_Camera_WHITE_OL,

            /// <summary>
            /// 検査カメラ_OR白色
            /// </summary>
            Inspection_Camera_WHITE_OR,

            /// <summary>
            /// 検査結果_検査ログ書き出し(OK/NG)
            /// </summary>
            Inspection_Result_WriteInspectionLogOKNG,

        }

        /// <summary>
        /// トレースメッセージ出力先
        /// </summary>
        public class TextBoxTraceListener : TraceListener {
            /// <summary>
            /// The field is public and can be replaced after construction. Write reads it each
            /// time, so a swap takes effect from the next message on. Setting it to null turns
            /// output off.
            /// </summary>
            public TextBoxBase output;

            /// <summary>
            /// Names this listener "Trace", so it can be found or removed by that name in a
            /// listeners collection. The target text box is fixed here, and every message goes to
            /// it.
            /// </summary>
            public TextBoxTraceListener(TextBoxBase output) {
                this.Name = "Trace";
                this.output = output;
            }

            /// <summary>
            /// Every Write call adds its own "[time] " prefix. A line built from several Write
            /// calls therefore gets one timestamp per piece. For example, Write("A") followed by
            /// WriteLine("B") shows "[t1] A[t2] B" and then a newline. Callers that want one stamp
            /// per line should use WriteLine with the whole text.
            /// </summary>
            public override void Write(string message) {
                // Builds the append as one delegate so the timestamp and the message are added
                // together in a single call. That call runs either on the caller's thread or on
                // the UI thread. The timestamp uses DateTime.Now.ToString(), so its format follows
                // the current culture.
                Action append = () => {
                    output.AppendText(String.Format("[{0}] ", DateTime.Now.ToString() ));
                    output.AppendText(message);
                };
                // A null output drops the message silently, and nothing is thrown. The check runs
                // before any use of output, so a listener built with null never touches a control.
                // The lambda above only captures output and does not read it until it runs.
                if (output == null) {
                    return;
                }
                // Windows Forms controls may only be changed on the thread that created them.
                // Trace calls can come from worker threads, so those calls are marshalled with
                // BeginInvoke. BeginInvoke returns without waiting, so the caller is never blocked
                // by the UI. Because of that, by the time the text appears the message may lag
                // behind later work on the calling thread. BeginInvoke also throws if the
                // control's handle has not been created yet or has already been destroyed, for
                // example when the form is closing.
                if (output.InvokeRequired) {
                    output.BeginInvoke(append);
                }
                else {
                    // On the UI thread the append runs right away, so a message written from the
                    // UI appears before the next statement.
                    append();
                }
            }

            /// <summary>
            /// Appends Environment.NewLine, which is "\r\n" on Windows, and routes through Write.
            /// Each line is therefore stamped once, at its start, and the next message begins on a
            /// fresh line.
            /// </summary>
            public override void WriteLine(string message) {
                Write(message + System.Environment.NewLine);
            }
        }
    }
}
