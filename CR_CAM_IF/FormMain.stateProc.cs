/*
 * Runs one step of a unit inspection per call, chosen by a stateType value. Most cases build a
 * sequence object from form fields, the parameter store in Program.clsMng.parameter and the enable
 * flags in Program.clsMng.sequence.Sequence. They hand it to callProcess and store its outcome in
 * sequenceResultManager, which the OKNG log step later totals. Camera cases share form state: a
 * capture case loads an image into a picture box and an imageIndex slot, and the optical axis,
 * resolution, colour and stain cases for that camera read that box and slot, so the capture has to
 * run before them. All camera cases except deletion write into the one visualInspectionResults
 * array, which the visual inspection case turns into a text summary, a pass or fail, an error code
 * and a manual-OK count.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Drawing;

using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
	public partial class FormMain : MioForm
	{
		/// <summary>
		/// ステート処理
		/// </summary>
		/// <param name="state">処理するステート</param>
		private void stateProc( stateType state )
		{
			// Each case builds a fresh sequence object, fills it with the shared station handles
			// and this step's parameters, runs it through callProcess, and then records its
			// sequenceResult under the same stateType. Steps that only wait for the operator, scan
			// a serial or check the visual results are handled inline further down.
			switch( state )
			{
				#region 検査開始時状態：初期化処理
				// The initializing step gets only the control, logger, comFR and dtNow. It has no
				// ErrorLocation, result label or isRunProcess flag, and its result is not passed
				// to sequenceResultManager.
				case stateType.InspectionInitializing:
					{
						// シーケンスを実行
						clsInspectionInitializing seq = new clsInspectionInitializing();
						// The sequence receives the form itself as its owning control. Every case
						// that builds a sequence passes this same reference.
						seq.ownControl			= this;
						seq.Logger				= Program.clsLogger;
						seq.comFR				= comFR;
						// dtNow is read from the form field when the case runs. Steps see one
						// shared timestamp only while that field is left unchanged between calls
						// to stateProc.
						seq.dtNow				= dtNow;
						// isRunProcess is never assigned on this object, so when callProcess runs
						// it keeps whatever default clsInspectionInitializing gives it.
						this.callProcess( seq );
					}
					break;
				#endregion
				
				#region 検査中状態：DUT接続シリアル正常チェック シーケンス
				// Each case wraps its body in braces so that it can declare its own local named
				// seq without clashing with the locals of the other cases.
				case stateType.Inspection_Result_CheckDUTConnection:
					{
						// シーケンスを実行
						clsInspectionResultCheckDUTConnection seq	= new clsInspectionResultCheckDUTConnection();
						// ErrorLocation codes are grouped by area: 1xx for result and log steps,
						// 2xx for the interface unit, and 3xx, 4xx and 5xx for the IN, OL and OR
						// cameras.
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_RESULT_CHECKDUTCONNECTION;
						// Title labels can wrap over two lines on screen. CRLF is replaced with a
						// space so the title passed to the sequence stays on one line.
						seq.sequenceTitle							= this.lblTitle_Result_CheckDUTConnection.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						// comFR is handed to every sequence this method builds, including the
						// initializing and exiting ones. Only the IR board, headphone, microphone
						// and IR cases also receive comIRNOP.
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						// lblResult is the label that shows this step's outcome. Copying a case
						// and leaving another step's label here would make two steps overwrite the
						// same display.
						seq.lblResult								= this.lblResult_Result_CheckDUTConnection;
						// SummaryCsv is the one CSV object passed to every result, interface and
						// camera step. The serial scan case further down writes the Serial Number
						// header into it directly, without a sequence.
						seq.SummaryCsv								= SummaryCsv;
						// inspectProperty is the per-run data object given to each step. The scan
						// case stores the serial number and barcode type in it, and the capture
						// cases read their image paths from it.
						seq.inspectProperty							= inspectProperty;

                        // The flag is set only when the right headphone, left headphone and
                        // microphone checks are all disabled in the sequence settings. If any one
                        // of them runs, the serial master file check stays in force.
                        if (!Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckHeadphoneR &&
                            !Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckHeadphoneL &&
                            !Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckMic)
                        {
                            // seq is newly constructed on every pass. Leaving the flag unset on
                            // the other path therefore keeps the class default and cannot carry
                            // over a true value from an earlier run.
                            seq.isIgnoringCheckSerialMasterFileForCheckMode = true;
                        }

                        // isRunProcess is read from the sequence settings every time this step
                        // runs, so turning the step on or off takes effect without rebuilding
                        // anything here.
                        seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Result_CheckDUTConnection;
						// After this call the code reads seq.sequenceResult once and stores it.
						// Any other output of the sequence reaches the rest of the run only
						// through the shared objects it was given.
						this.callProcess( seq );

						// The result is recorded after callProcess returns, so it always reflects
						// the sequence that has just run.
						sequenceResultManager.setResult( stateType.Inspection_Result_CheckDUTConnection, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：IR制御基板接続処理
				// The IR control board connection step takes the common inputs plus comIRNOP. No
				// thresholds are read from the parameter store for it.
				case stateType.Inspection_Result_CheckIRNOPConnection:
					{
						// シーケンスを実行
						clsInspectionResultCheckIRNOPConnection seq	= new clsInspectionResultCheckIRNOPConnection();
						// Each case passes its own Define.ERROR_LOCATION constant. The scan and
						// visual inspection cases build no sequence, so they pass theirs to
						// NtdUtility.createSeqTitle to form the log title.
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_RESULT_CHECKIRNOPCONNECTION;
						seq.sequenceTitle							= this.lblTitle_Result_CheckIRNOPConnection.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Result_CheckIRNOPConnection;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						// The IR control board connection check needs comIRNOP as well as comFR.
						// The headphone, microphone and IR steps use the same port.
						seq.comIRNOP								= comIRNOP;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Result_CheckIRNOPConnection;
						this.callProcess( seq );

						sequenceResultManager.setResult( stateType.Inspection_Result_CheckIRNOPConnection, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：モジュール情報取得処理
				// Module information retrieval is given only the common inputs. No values from the
				// parameter store are read for it.
				case stateType.Inspection_Result_GetModuleInfo:
					{
						// シーケンスを実行
						clsInspectionResultGetModuleInfo seq		= new clsInspectionResultGetModuleInfo();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_RESULT_GETMODULEINFO;
						seq.sequenceTitle							= this.lblTitle_Result_GetModuleInfo.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Result_GetModuleInfo;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Result_GetModuleInfo;
						this.callProcess( seq );

						// The key passed to setResult matches the case label. A copied case that
						// changes one but not the other would file this result under the wrong
						// step.
						sequenceResultManager.setResult( stateType.Inspection_Result_GetModuleInfo, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：シリアル番号書き込み状態 シーケンス
				// Serial number writing gets no serial value from this case; only the common
				// inputs are set. The serial scan case is the one that stores the scanned value in
				// inspectProperty.SerialNo.
				case stateType.Inspection_Result_WriteSerialNumber:
					{
						// シーケンスを実行
						clsInspectionResultWriteSerialNumber seq	= new clsInspectionResultWriteSerialNumber();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_RESULT_WRITESERIALNUMBER;
						seq.sequenceTitle							= this.lblTitle_Result_WriteSerialNumber.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Result_WriteSerialNumber;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Result_WriteSerialNumber;
						this.callProcess( seq );

						sequenceResultManager.setResult( stateType.Inspection_Result_WriteSerialNumber, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：検査ログ書き込み状態(検査開始時) シーケンス
				// The start-of-inspection log step is set up like the other result steps, with no
				// extra parameters and no second port.
				case stateType.Inspection_Result_WriteInspectionLogStart:
					{
						// シーケンスを実行
						clsInspectionResultWriteInspectionLogStart seq = new clsInspectionResultWriteInspectionLogStart();
						seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_RESULT_WRITEINSPECTIONLOGSTART;
						seq.sequenceTitle = this.lblTitle_Result_WriteInspectionLogStart.Text.Replace("\r\n", " ");
						seq.ownControl = this;
						seq.Logger = Program.clsLogger;
						seq.comFR = comFR;
						seq.dtNow = dtNow;
						seq.lblResult = this.lblResult_Result_WriteInspectionLogStart;
						seq.SummaryCsv = SummaryCsv;
						seq.inspectProperty = inspectProperty;
						seq.isRunProcess = Program.clsMng.sequence.Sequence.Inspection_Result_WriteInspectionLogStart;
						this.callProcess( seq );

						sequenceResultManager.setResult( stateType.Inspection_Result_WriteInspectionLogStart, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：インターフェース電圧チェック状態 シーケンス
				// The battery check is the only interface step here that takes voltage and
				// remaining-charge limits. It gets no comIRNOP.
				case stateType.Inspection_InterFace_CheckBattery:
					{
						// シーケンスを実行
						clsInspectionInterFaceCheckBattery seq		= new clsInspectionInterFaceCheckBattery();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_INTERFACE_CHECKBATTERY;
						seq.sequenceTitle							= this.lblTitle_InterFace_CheckBattery.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_InterFace_CheckBattery;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						// The battery type is passed as a HEX string, while the voltage thresholds
						// and remaining-charge minimum are read as integers.
						seq.Inspection_InterFace_CheckBattery_BatteryTypeHEX	= Program.clsMng.parameter.Inspection_InterFace_CheckBattery_BatteryTypeHEX.get();
						// Unlike BatteryTypeHEX just above, which uses the get call with no
						// argument, the Vcell limits and the remaining-charge minimum are fetched
						// with get(0).
						seq.Inspection_InterFace_CheckBattery_VcellBoardThresholdMin	= Program.clsMng.parameter.Inspection_InterFace_CheckBattery_VcellBoardThresholdMin.get(0);
						seq.Inspection_InterFace_CheckBattery_VcellBoardThresholdMax	= Program.clsMng.parameter.Inspection_InterFace_CheckBattery_VcellBoardThresholdMax.get(0);
						seq.Inspection_InterFace_CheckBattery_BatteryRemainmin			= Program.clsMng.parameter.Inspection_InterFace_CheckBattery_BatteryRemainmin.get(0);
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckBattery;
						this.callProcess( seq );

						sequenceResultManager.setResult( stateType.Inspection_InterFace_CheckBattery, seq.sequenceResult );
					}
					break;
				#endregion
			
				#region 検査中状態：インターフェース取り外し待ち状態 シーケンス
				// Although this state is named as a wait, stateProc does no waiting of its own
				// here. Any waiting happens inside callProcess before setResult runs.
				case stateType.Inspection_InterFace_WaitHandling:
					{
						// シーケンスを実行
						clsInspectionInterFaceWaitHandling seq		= new clsInspectionInterFaceWaitHandling();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_INTERFACE_WAITHANDLING;
						seq.sequenceTitle							= this.lblTitle_InterFace_WaitHandling.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_InterFace_WaitHandling;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_InterFace_WaitHandling;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_InterFace_WaitHandling, seq.sequenceResult );
					}
					break;
				#endregion
			
				#region 検査中状態：インターフェース ヘッドホン出力(R) シーケンス
				case stateType.Inspection_InterFace_CheckHeadphoneR:
					{
						// シーケンスを実行
						clsInspectionInterFaceCheckHeadphone seq	= new clsInspectionInterFaceCheckHeadphone();
						// The R headphone check uses ErrorLocation 204 and the L check uses 203.
						// The case order here does not follow the numbering.
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_INTERFACE_CHECKHEADPHONER;
						// R has its own title and result labels. The two channels are therefore
						// shown and recorded separately even though they share one sequence class.
						seq.sequenceTitle							= this.lblTitle_InterFace_CheckHeadphoneR.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_InterFace_CheckHeadphoneR;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						// The headphone check gets comIRNOP in addition to comFR, as the
						// microphone and IR checks do.
						seq.comIRNOP								= comIRNOP;
						// The R and L checks share one sequence class. interFaceCheckHeadphoneType
						// selects the channel, and only the two thresholds for that channel are
						// filled in.
						seq.interFaceCheckHeadphoneType				= Define.InterFaceCheckHeadphoneType.R;
						// For R output, the R amplitude has a minimum and the L amplitude has a
						// maximum. The L case below reverses this.
						seq.Inspection_InterFace_CheckHeadphoneR_AmpRmin	= Program.clsMng.parameter.Inspection_InterFace_CheckHeadphoneR_AmpRmin.get(0);
						// Only these two R-channel limits are assigned. The L-channel fields on
						// this object keep their class defaults.
						seq.Inspection_InterFace_CheckHeadphoneR_AmpLmax	= Program.clsMng.parameter.Inspection_InterFace_CheckHeadphoneR_AmpLmax.get(0);
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckHeadphoneR;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_InterFace_CheckHeadphoneR, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：インターフェース ヘッドホン出力(L) シーケンス
				// Only the L-channel pair of thresholds is assigned on this object, and the
				// R-channel fields keep the class defaults. The channel type set below has to
				// match the thresholds assigned.
				case stateType.Inspection_InterFace_CheckHeadphoneL:
					{
						// シーケンスを実行
						clsInspectionInterFaceCheckHeadphone seq	= new clsInspectionInterFaceCheckHeadphone();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_INTERFACE_CHECKHEADPHONEL;
						seq.sequenceTitle							= this.lblTitle_InterFace_CheckHeadphoneL.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_InterFace_CheckHeadphoneL;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.comIRNOP								= comIRNOP;
						seq.interFaceCheckHeadphoneType				= Define.InterFaceCheckHeadphoneType.L;
						seq.Inspection_InterFace_CheckHeadphoneL_AmpRmax	= Program.clsMng.parameter.Inspection_InterFace_CheckHeadphoneL_AmpRmax.get(0);
						// AmpLmin is the L-channel minimum, the counterpart of AmpRmin in the R
						// case.
						seq.Inspection_InterFace_CheckHeadphoneL_AmpLmin	= Program.clsMng.parameter.Inspection_InterFace_CheckHeadphoneL_AmpLmin.get(0);
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckHeadphoneL;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_InterFace_CheckHeadphoneL, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：インターフェース マイク入力 シーケンス
				// The microphone check takes two amplitude limits and comIRNOP. Its enable flag is
				// one of the three that the DUT connection case tests before it relaxes the serial
				// master file check.
				case stateType.Inspection_InterFace_CheckMic:
					{
						// シーケンスを実行
						clsInspectionInterFaceCheckMic seq			= new clsInspectionInterFaceCheckMic();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_INTERFACE_CHECKMIC;
						seq.sequenceTitle							= this.lblTitle_InterFace_CheckMic.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_InterFace_CheckMic;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.comIRNOP								= comIRNOP;
						// The microphone check has a ceiling for silence and a floor for sound.
						seq.Inspection_InterFace_CheckMic_AmpSilentmax	= Program.clsMng.parameter.Inspection_InterFace_CheckMic_AmpSilentmax.get(0);
						// Both microphone limits are fetched with get(0), like the headphone
						// limits.
						seq.Inspection_InterFace_CheckMic_AmpSoundmin	= Program.clsMng.parameter.Inspection_InterFace_CheckMic_AmpSoundmin.get(0);
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckMic;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_InterFace_CheckMic, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：インターフェース設定項目登録 シーケンス
				// Registering inspection items needs only the common inputs. Its outcome is
				// recorded like those of the checks, although it has no thresholds.
				case stateType.Inspection_InterFace_RegistryInspectionItems:
					{
						// シーケンスを実行
						clsInspectionInterFaceRegistryInspectionItems seq		= new clsInspectionInterFaceRegistryInspectionItems();
						seq.ErrorLocation										= Define.ERROR_LOCATION_INSPECTION_INTERFACE_REGISTRYINSPECTIONITEMS;
						seq.sequenceTitle										= this.lblTitle_InterFace_RegistryInspectionItems.Text.Replace("\r\n", " ");
						seq.ownControl											= this;
						seq.Logger												= Program.clsLogger;
						seq.comFR												= comFR;
						seq.dtNow												= dtNow;
						seq.lblResult											= this.lblResult_InterFace_RegistryInspectionItems;
						seq.SummaryCsv											= SummaryCsv;
						seq.inspectProperty										= inspectProperty;
						seq.isRunProcess										= Program.clsMng.sequence.Sequence.Inspection_InterFace_RegistryInspectionItems;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_InterFace_RegistryInspectionItems, seq.sequenceResult );
					}
					break;
				#endregion
			
				#region 検査中状態：インターフェース IR(赤外線)機能 シーケンス
				// The IR check has the largest set of interface parameters. Each one is fetched
				// from the parameter store again every time this case runs.
				case stateType.Inspection_InterFace_CheckIR:
					{
						// シーケンスを実行
						clsInspectionInterFaceCheckIR seq			= new clsInspectionInterFaceCheckIR();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_INTERFACE_CHECKIR;
						seq.sequenceTitle							= this.lblTitle_InterFace_CheckIR.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_InterFace_CheckIR;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.comIRNOP								= comIRNOP;
						// All IR parameters are passed as HEX strings for each sub-test: Com send
						// and receive ranges, the Remote receive minimum, the Soc send data and
						// count, and the Down send range.
						seq.Inspection_InterFace_CheckIR_CheckIRCom_SendDataStartHEX	= Program.clsMng.parameter.Inspection_InterFace_CheckIR_CheckIRCom_SendDataStartHEX.get();
						// Each Start value is paired with the End value that follows it. The two
						// are separate parameters, and this method does not compare them.
						seq.Inspection_InterFace_CheckIR_CheckIRCom_SendDataEndHEX		= Program.clsMng.parameter.Inspection_InterFace_CheckIR_CheckIRCom_SendDataEndHEX.get();
						seq.Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataStartHEX	= Program.clsMng.parameter.Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataStartHEX.get();
						seq.Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataEndHEX	= Program.clsMng.parameter.Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataEndHEX.get();
						seq.Inspection_InterFace_CheckIR_CheckIRRemote_ReceiveDataminHEX	= Program.clsMng.parameter.Inspection_InterFace_CheckIR_CheckIRRemote_ReceiveDataminHEX.get();
						seq.Inspection_InterFace_CheckIR_CheckIRSoc_SendDataHEX			= Program.clsMng.parameter.Inspection_InterFace_CheckIR_CheckIRSoc_SendDataHEX.get();
						// SendDataNumHEX goes with SendDataHEX for the Soc sub-test. Both are
						// handed over exactly as get returns them, with no conversion in this
						// method.
						seq.Inspection_InterFace_CheckIR_CheckIRSoc_SendDataNumHEX		= Program.clsMng.parameter.Inspection_InterFace_CheckIR_CheckIRSoc_SendDataNumHEX.get();
						seq.Inspection_InterFace_CheckIR_CheckIRDown_SendDataStartHEX	= Program.clsMng.parameter.Inspection_InterFace_CheckIR_CheckIRDown_SendDataStartHEX.get();
						seq.Inspection_InterFace_CheckIR_CheckIRDown_SendDataEndHEX		= Program.clsMng.parameter.Inspection_InterFace_CheckIR_CheckIRDown_SendDataEndHEX.get();
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckIR;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_InterFace_CheckIR, seq.sequenceResult );
					}
					break;
				#endregion
			
				#region 検査中状態：インターフェース LED(FANG)表示機能 シーケンス
				// The LED check takes only the common inputs, with no comIRNOP and no thresholds
				// from the parameter store.
				case stateType.Inspection_InterFace_CheckFANG:
					{
						// シーケンスを実行
						clsInspectionInterFaceCheckFANG seq			= new clsInspectionInterFaceCheckFANG();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_INTERFACE_CHECKFANG;
						seq.sequenceTitle							= this.lblTitle_InterFace_CheckFANG.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_InterFace_CheckFANG;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckFANG;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_InterFace_CheckFANG, seq.sequenceResult );
					}
					break;
				#endregion
			
				#region 検査中状態：IN側テスト画像取得状態(CHART画像) シーケンス
				// The CHART and WHITE capture cases use the same class and the same title label
				// for each image type. Only the path, id, slot, picture box, config keys and
				// result label change for each camera.
				case stateType.Inspection_Camera_IN_GetTestImageCHART:
					{
						// シーケンスを実行
						clsInspectionCameraGetTestImage seq = new clsInspectionCameraGetTestImage();
						seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_CAMERA_IN_GETTESTIMAGECHART;
						seq.sequenceTitle							= this.lblTitle_Camera_GetTestImageCHART.Text.Replace("\r\n", " ");
						seq.ownControl = this;
						seq.Logger = Program.clsLogger;
						seq.comFR = comFR;
						seq.dtNow = dtNow;
						seq.lblResult = this.lblResult_Camera_IN_GetTestImageCHART;
						seq.SummaryCsv = SummaryCsv;
						seq.inspectProperty = inspectProperty;
						// The CHART capture for IN is stored at imageIndex 3 and shown in
						// pbChart_IN. The IN check steps that follow read the same index and
						// picture box.
						seq.getTestImagePath = inspectProperty.Inspection_Camera_IN_GetTestImage_CHART_Path;
						// getTestImageId is a literal that combines camera and image type. The six
						// capture cases use six different values.
						seq.getTestImageId = "IN-CHART";
						// imageIndex layout: WHITE IN, OL and OR are 0, 1 and 2, and CHART IN, OL
						// and OR are 3, 4 and 5. The visual inspection step reads
						// visualInspectionResults in this same order.
						seq.imageIndex = Define.IMAGE_INDEX_CHART_IN;
						seq.picImage = this.pbChart_IN;
						// Convert.ToInt32 returns 0 for a missing key, which leaves debug mode
						// off. A value that is not a number throws a FormatException.
						seq.DebugGetTestImagePath = ConfigurationSettings.AppSettings["DebugGetTestImagePath_Chart_IN"];
						// A missing DebugGetTestImagePath_Chart_IN key makes AppSettings return
						// null, so the debug path stays null unless this switch is 1. When the
						// switch is 1, the numbered file replaces the per-camera path. The
						// directory setting is joined straight to "_" and the number, so it acts
						// as a file name prefix rather than a folder. With a setting of ChartDir
						// and ctAging = 0, the file is ChartDir_000.png.
						if( Convert.ToInt32( ConfigurationSettings.AppSettings["IsSequenceDebugMode_Chart"] ) == 1 )
						{
							// In sequence debug mode, IN, OL and OR read consecutive numbered
							// files, IN at ctAging*3, OL at +1 and OR at +2. For example, with
							// ctAging = 4 the files are _012, _013 and _014. The "000" format pads
							// to three digits, and larger numbers are written in full.
							seq.DebugGetTestImagePath				= ConfigurationSettings.AppSettings["SequenceDebugMode_ChartDir"] + "_" + ( ctAging * 3 ).ToString("000") + ".png";
						}
						// Every camera step shares the same visualInspectionResults array. The
						// visual inspection state reads it at the end of the run.
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_IN_GetTestImageCHART;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_IN_GetTestImageCHART, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：IN側光軸ズレ確認 シーケンス
				case stateType.Inspection_Camera_IN_CheckOpticalAxisGaps:
					{
						// シーケンスを実行
						clsInspectionCameraCheckOpticalAxisGaps seq = new clsInspectionCameraCheckOpticalAxisGaps();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS;
						// The IN, OL and OR steps share one title label for each kind of check.
						// Only the result label and the ErrorLocation differ between cameras.
						seq.sequenceTitle							= this.lblTitle_Camera_CheckOpticalAxisGaps.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_IN_CheckOpticalAxisGaps;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						// This step works on the image already loaded into pbChart_IN, so the IN
						// CHART capture must run first.
						seq.picChart								= this.pbChart_IN;
						// imageIndex and picChart must name the same camera and image type. This
						// case passes the CHART IN slot together with pbChart_IN.
						seq.imageIndex								= Define.IMAGE_INDEX_CHART_IN;
						// The optical axis check uses a standard chart setting and a rectangle
						// configured separately for each camera. Passing the wrong camera's
						// setting would measure against the wrong reference.
						seq.Inspection_Camera_StandardChartSetting	= Program.clsMng.parameter.Inspection_Camera_StandardChartSetting_IN;
						// The rectangle is handed over as the parameter object itself, not through
						// get, in the same way as the standard chart setting just above.
						seq.Inspection_Camera_CheckOpticalAxisGaps_Rect = Program.clsMng.parameter.Inspection_Camera_IN_CheckOpticalAxisGaps_Rect;
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_IN_CheckOpticalAxisGaps;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_IN_CheckOpticalAxisGaps, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：IN側解像度チェック状態 シーケンス
				// The resolution check reads the same CHART image as the optical axis check, so
				// both results describe one capture.
				case stateType.Inspection_Camera_IN_CheckResolution:
					{
						// シーケンスを実行
						clsInspectionCameraCheckResolution seq = new clsInspectionCameraCheckResolution();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_IN_CHECKRESOLUTION;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckResolution.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_IN_CheckResolution;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.picChart								= this.pbChart_IN;
						seq.imageIndex								= Define.IMAGE_INDEX_CHART_IN;
						// There is one NG white-area percentage for the centre and for each of six
						// edge positions, plus one binarization level, all set separately for IN,
						// OL and OR.
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentCenter		= Program.clsMng.parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentCenter.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopLeft		= Program.clsMng.parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentTopLeft.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopCenter	= Program.clsMng.parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentTopCenter.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopRight	= Program.clsMng.parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentTopRight.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomLeft	= Program.clsMng.parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentBottomLeft.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomCenter= Program.clsMng.parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentBottomCenter.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomRight	= Program.clsMng.parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentBottomRight.get(0.0);
						// Binlevel is the only value in this block read with get(0). The seven
						// area percentages above use get(0.0).
						seq.Inspection_Camera_CheckResolution_Binlevel						= Program.clsMng.parameter.Inspection_Camera_IN_CheckResolution_Binlevel.get(0);
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_IN_CheckResolution;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_IN_CheckResolution, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：IN側色チェック状態 シーケンス
				// The colour check for IN also reads pbChart_IN and the CHART slot. It is the
				// third IN check that depends on the CHART capture.
				case stateType.Inspection_Camera_IN_CheckColor:
					{
						// シーケンスを実行
						clsInspectionCameraCheckColor seq = new clsInspectionCameraCheckColor();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_IN_CHECKCOLOR;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckColor.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_IN_CheckColor;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.picChart								= this.pbChart_IN;
						seq.imageIndex								= Define.IMAGE_INDEX_CHART_IN;
						// The colour thresholds are passed as parameter objects without a get
						// call, unlike the scalar parameters above.
						seq.Inspection_Camera_CheckColorRed_Threshold	= Program.clsMng.parameter.Inspection_Camera_IN_CheckColorRed_Threshold;
						seq.Inspection_Camera_CheckColorGreen_Threshold	= Program.clsMng.parameter.Inspection_Camera_IN_CheckColorGreen_Threshold;
						seq.Inspection_Camera_CheckColorBlue_Threshold	= Program.clsMng.parameter.Inspection_Camera_IN_CheckColorBlue_Threshold;
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_IN_CheckColor;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_IN_CheckColor, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：IN側テスト画像取得状態(WHITE画像) シーケンス
				case stateType.Inspection_Camera_IN_GetTestImageWHITE:
					{
						// シーケンスを実行
						clsInspectionCameraGetTestImage seq = new clsInspectionCameraGetTestImage();
						// WHITE captures use the 301, 401 and 501 codes and CHART captures use
						// 302, 402 and 502, even though CHART runs first in this switch.
						seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_CAMERA_IN_GETTESTIMAGEWHITE;
						// The IN, OL and OR WHITE captures share this title label, and the CHART
						// captures share their own.
						seq.sequenceTitle							= this.lblTitle_Camera_GetTestImageWHITE.Text.Replace("\r\n", " ");
						seq.ownControl = this;
						seq.Logger = Program.clsLogger;
						seq.comFR = comFR;
						seq.dtNow = dtNow;
						seq.lblResult = this.lblResult_Camera_IN_GetTestImageWHITE;
						seq.SummaryCsv = SummaryCsv;
						seq.inspectProperty = inspectProperty;
						// Like the CHART path, the WHITE path comes from inspectProperty, with a
						// separate property for each camera.
						seq.getTestImagePath = inspectProperty.Inspection_Camera_IN_GetTestImage_WHITE_Path;
						seq.getTestImageId = "IN-WHITE";
						seq.imageIndex = Define.IMAGE_INDEX_WHITE_IN;
						seq.picImage = this.pbWhite_IN;
						// WHITE images have their own config key and their own debug switch below,
						// so debug mode can be turned on for CHART and WHITE independently.
						seq.DebugGetTestImagePath = ConfigurationSettings.AppSettings["DebugGetTestImagePath_White_IN"];
						// For IN the offset is 0, so ctAging = 7 gives _021 in the WHITE
						// directory.
						if( Convert.ToInt32( ConfigurationSettings.AppSettings["IsSequenceDebugMode_White"] ) == 1 )
						{
							// The WHITE debug file uses the same index scheme as the CHART one,
							// ctAging*3 plus 0, 1 or 2, but in its own configured directory.
							seq.DebugGetTestImagePath				= ConfigurationSettings.AppSettings["SequenceDebugMode_WhiteDir"] + "_" + ( ctAging * 3 ).ToString("000") + ".png";
						}
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_IN_GetTestImageWHITE;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_IN_GetTestImageWHITE, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：IN側汚れチェック シーケンス
				case stateType.Inspection_Camera_IN_CheckStain:
					{
						// シーケンスを実行
						clsInspectionCameraCheckStain seq			= new clsInspectionCameraCheckStain();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_IN_CHECKSTAIN;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckStain.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_IN_CheckStain;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						// The stain check reads the WHITE image at index 0 from pbWhite_IN, so the
						// IN WHITE capture must run before it.
						seq.imageIndex								= Define.IMAGE_INDEX_WHITE_IN;
						// In this method, only the stain check reads pbWhite_IN.
						seq.picWhite								= this.pbWhite_IN;
						// Stain detection is tuned by a stain count limit, source and destination
						// gamma values, a radius step limit, a blur size, a minimum skip area, an
						// in-box count threshold and an over-exposure brightness threshold.
						seq.Inspection_Camera_CheckStain_NGStainNum						= Program.clsMng.parameter.Inspection_Camera_IN_CheckStain_NGStainNum.get(0);
						// SrcGamma, DestGamma and SkipAreaMin are fetched with get(0.0). The other
						// five stain values use get(0).
						seq.Inspection_Camera_CheckStain_SrcGamma						= Program.clsMng.parameter.Inspection_Camera_IN_CheckStain_SrcGamma.get(0.0);
						seq.Inspection_Camera_CheckStain_RaduisStepMaxCount				= Program.clsMng.parameter.Inspection_Camera_IN_CheckStain_RaduisStepMaxCount.get(0);
						seq.Inspection_Camera_CheckStain_DestGamma						= Program.clsMng.parameter.Inspection_Camera_IN_CheckStain_DestGamma.get(0.0);
						seq.Inspection_Camera_CheckStain_BlurSize						= Program.clsMng.parameter.Inspection_Camera_IN_CheckStain_BlurSize.get(0);
						seq.Inspection_Camera_CheckStain_SkipAreaMin					= Program.clsMng.parameter.Inspection_Camera_IN_CheckStain_SkipAreaMin.get(0.0);
						seq.Inspection_Camera_CheckStain_InBoxCountThresh				= Program.clsMng.parameter.Inspection_Camera_IN_CheckStain_InBoxCountThresh.get(0);
						seq.Inspection_Camera_CheckStain_ErrorOverExposureBrightnessAveThresh					= Program.clsMng.parameter.Inspection_Camera_IN_CheckStain_ErrorOverExposureBrightnessAveThresh.get(0);
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_IN_CheckStain;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_IN_CheckStain, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OL側テスト確認パターン取得状態(CHART画像) シーケンス
				// The OL cases repeat the IN capture and checks with OL keys, boxes, slots and
				// parameters. If one line in a copied OL case kept its IN name, that OL step would
				// read IN data.
				case stateType.Inspection_Camera_OL_GetTestImageCHART:
					{
						// シーケンスを実行
						clsInspectionCameraGetTestImage seq = new clsInspectionCameraGetTestImage();
						seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_CAMERA_OL_GETTESTIMAGECHART;
						seq.sequenceTitle							= this.lblTitle_Camera_GetTestImageCHART.Text.Replace("\r\n", " ");
						seq.ownControl = this;
						seq.Logger = Program.clsLogger;
						seq.comFR = comFR;
						seq.dtNow = dtNow;
						seq.lblResult = this.lblResult_Camera_OL_GetTestImageCHART;
						seq.SummaryCsv = SummaryCsv;
						seq.inspectProperty = inspectProperty;
						seq.getTestImagePath = inspectProperty.Inspection_Camera_OL_GetTestImage_CHART_Path;
						seq.getTestImageId = "OL-CHART";
						seq.imageIndex = Define.IMAGE_INDEX_CHART_OL;
						seq.picImage = this.pbChart_OL;
						seq.DebugGetTestImagePath = ConfigurationSettings.AppSettings["DebugGetTestImagePath_Chart_OL"];
						// With ctAging = 0 the OL CHART debug file is _001, right after the IN
						// file _000 of the same round.
						if( Convert.ToInt32( ConfigurationSettings.AppSettings["IsSequenceDebugMode_Chart"] ) == 1 )
						{
							// The OL CHART debug file is offset by 1 from the IN file taken in the
							// same round.
							seq.DebugGetTestImagePath				= ConfigurationSettings.AppSettings["SequenceDebugMode_ChartDir"] + "_" + ( 1 + ctAging * 3 ).ToString("000") + ".png";
						}
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OL_GetTestImageCHART;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OL_GetTestImageCHART, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OL側光軸ズレ確認 シーケンス
				case stateType.Inspection_Camera_OL_CheckOpticalAxisGaps:
					{
						// シーケンスを実行
						clsInspectionCameraCheckOpticalAxisGaps seq = new clsInspectionCameraCheckOpticalAxisGaps();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckOpticalAxisGaps.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_OL_CheckOpticalAxisGaps;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						// pbChart_OL is filled by the OL CHART capture case, which has to run
						// before this check.
						seq.picChart								= this.pbChart_OL;
						seq.imageIndex								= Define.IMAGE_INDEX_CHART_OL;
						// OL has its own standard chart setting and rectangle, matching the pair
						// the IN case uses.
						seq.Inspection_Camera_StandardChartSetting	= Program.clsMng.parameter.Inspection_Camera_StandardChartSetting_OL;
						seq.Inspection_Camera_CheckOpticalAxisGaps_Rect = Program.clsMng.parameter.Inspection_Camera_OL_CheckOpticalAxisGaps_Rect;
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OL_CheckOpticalAxisGaps;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OL_CheckOpticalAxisGaps, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OL側解像度チェック状態 シーケンス
				// Each OL resolution limit is read from an OL-named parameter but stored in the
				// same camera-neutral field that the IN case sets.
				case stateType.Inspection_Camera_OL_CheckResolution:
					{
						// シーケンスを実行
						clsInspectionCameraCheckResolution seq = new clsInspectionCameraCheckResolution();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_OL_CHECKRESOLUTION;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckResolution.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_OL_CheckResolution;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.picChart								= this.pbChart_OL;
						seq.imageIndex								= Define.IMAGE_INDEX_CHART_OL;
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentCenter		= Program.clsMng.parameter.Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentCenter.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopLeft		= Program.clsMng.parameter.Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentTopLeft.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopCenter	= Program.clsMng.parameter.Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentTopCenter.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopRight	= Program.clsMng.parameter.Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentTopRight.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomLeft	= Program.clsMng.parameter.Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentBottomLeft.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomCenter= Program.clsMng.parameter.Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentBottomCenter.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomRight	= Program.clsMng.parameter.Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentBottomRight.get(0.0);
						seq.Inspection_Camera_CheckResolution_Binlevel						= Program.clsMng.parameter.Inspection_Camera_OL_CheckResolution_Binlevel.get(0);
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OL_CheckResolution;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OL_CheckResolution, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OL側色チェック状態 シーケンス
				// The OL colour thresholds come from OL parameters and are set on the same fields
				// as for IN.
				case stateType.Inspection_Camera_OL_CheckColor:
					{
						// シーケンスを実行
						clsInspectionCameraCheckColor seq = new clsInspectionCameraCheckColor();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_OL_CHECKCOLOR;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckColor.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_OL_CheckColor;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.picChart								= this.pbChart_OL;
						seq.imageIndex								= Define.IMAGE_INDEX_CHART_OL;
						seq.Inspection_Camera_CheckColorRed_Threshold	= Program.clsMng.parameter.Inspection_Camera_OL_CheckColorRed_Threshold;
						seq.Inspection_Camera_CheckColorGreen_Threshold	= Program.clsMng.parameter.Inspection_Camera_OL_CheckColorGreen_Threshold;
						seq.Inspection_Camera_CheckColorBlue_Threshold	= Program.clsMng.parameter.Inspection_Camera_OL_CheckColorBlue_Threshold;
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OL_CheckColor;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OL_CheckColor, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OL側テスト画像取得状態(WHITE画像) シーケンス
				// The OL WHITE capture uses the shared WHITE title label and its own result label.
				case stateType.Inspection_Camera_OL_GetTestImageWHITE:
					{
						// シーケンスを実行
						clsInspectionCameraGetTestImage seq = new clsInspectionCameraGetTestImage();
						seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_CAMERA_OL_GETTESTIMAGEWHITE;
						seq.sequenceTitle							= this.lblTitle_Camera_GetTestImageWHITE.Text.Replace("\r\n", " ");
						seq.ownControl = this;
						seq.Logger = Program.clsLogger;
						seq.comFR = comFR;
						seq.dtNow = dtNow;
						seq.lblResult = this.lblResult_Camera_OL_GetTestImageWHITE;
						seq.SummaryCsv = SummaryCsv;
						seq.inspectProperty = inspectProperty;
						seq.getTestImagePath = inspectProperty.Inspection_Camera_OL_GetTestImage_WHITE_Path;
						seq.getTestImageId = "OL-WHITE";
						seq.imageIndex = Define.IMAGE_INDEX_WHITE_OL;
						seq.picImage = this.pbWhite_OL;
						seq.DebugGetTestImagePath = ConfigurationSettings.AppSettings["DebugGetTestImagePath_White_OL"];
						// ctAging = 40 gives 1 + 120 = 121, written as _121. ctAging = 400 gives
						// 1201, which is more than three digits and appears as _1201.
						if( Convert.ToInt32( ConfigurationSettings.AppSettings["IsSequenceDebugMode_White"] ) == 1 )
						{
							// The OL WHITE debug file is offset by 1, matching the OL CHART
							// offset.
							seq.DebugGetTestImagePath				= ConfigurationSettings.AppSettings["SequenceDebugMode_WhiteDir"] + "_" + ( 1 + ctAging * 3 ).ToString("000") + ".png";
						}
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OL_GetTestImageWHITE;
						this.callProcess( seq );

						sequenceResultManager.setResult( stateType.Inspection_Camera_OL_GetTestImageWHITE, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OL側汚れチェック シーケンス
				// OL stain reads pbWhite_OL and the WHITE OL slot, so the OL WHITE capture has to
				// run first.
				case stateType.Inspection_Camera_OL_CheckStain:
					{
						// シーケンスを実行
						clsInspectionCameraCheckStain seq			= new clsInspectionCameraCheckStain();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_OL_CHECKSTAIN;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckStain.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_OL_CheckStain;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.imageIndex								= Define.IMAGE_INDEX_WHITE_OL;
						seq.picWhite								= this.pbWhite_OL;
						seq.Inspection_Camera_CheckStain_NGStainNum						= Program.clsMng.parameter.Inspection_Camera_OL_CheckStain_NGStainNum.get(0);
						seq.Inspection_Camera_CheckStain_SrcGamma						= Program.clsMng.parameter.Inspection_Camera_OL_CheckStain_SrcGamma.get(0.0);
						seq.Inspection_Camera_CheckStain_RaduisStepMaxCount				= Program.clsMng.parameter.Inspection_Camera_OL_CheckStain_RaduisStepMaxCount.get(0);
						seq.Inspection_Camera_CheckStain_DestGamma						= Program.clsMng.parameter.Inspection_Camera_OL_CheckStain_DestGamma.get(0.0);
						seq.Inspection_Camera_CheckStain_BlurSize						= Program.clsMng.parameter.Inspection_Camera_OL_CheckStain_BlurSize.get(0);
						seq.Inspection_Camera_CheckStain_SkipAreaMin					= Program.clsMng.parameter.Inspection_Camera_OL_CheckStain_SkipAreaMin.get(0.0);
						seq.Inspection_Camera_CheckStain_InBoxCountThresh				= Program.clsMng.parameter.Inspection_Camera_OL_CheckStain_InBoxCountThresh.get(0);
						seq.Inspection_Camera_CheckStain_ErrorOverExposureBrightnessAveThresh					= Program.clsMng.parameter.Inspection_Camera_OL_CheckStain_ErrorOverExposureBrightnessAveThresh.get(0);
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OL_CheckStain;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OL_CheckStain, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OR側テスト確認パターン取得状態(CHART画像) シーケンス
				// The OR cases mirror the IN and OL blocks, using keys, boxes, slots and
				// parameters specific to OR.
				case stateType.Inspection_Camera_OR_GetTestImageCHART:
					{
						// シーケンスを実行
						clsInspectionCameraGetTestImage seq = new clsInspectionCameraGetTestImage();
						seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_CAMERA_OR_GETTESTIMAGECHART;
						seq.sequenceTitle							= this.lblTitle_Camera_GetTestImageCHART.Text.Replace("\r\n", " ");
						seq.ownControl = this;
						seq.Logger = Program.clsLogger;
						seq.comFR = comFR;
						seq.dtNow = dtNow;
						seq.lblResult = this.lblResult_Camera_OR_GetTestImageCHART;
						seq.SummaryCsv = SummaryCsv;
						seq.inspectProperty = inspectProperty;
						seq.getTestImagePath = inspectProperty.Inspection_Camera_OR_GetTestImage_CHART_Path;
						seq.getTestImageId = "OR-CHART";
						seq.imageIndex = Define.IMAGE_INDEX_CHART_OR;
						seq.picImage = this.pbChart_OR;
						seq.DebugGetTestImagePath = ConfigurationSettings.AppSettings["DebugGetTestImagePath_Chart_OR"];
						// With ctAging = 0 the OR file is _002. Together with _000 and _001, that
						// gives one round of three numbers.
						if( Convert.ToInt32( ConfigurationSettings.AppSettings["IsSequenceDebugMode_Chart"] ) == 1 )
						{
							// The OR CHART debug file is offset by 2. Together with IN and OL,
							// this gives three consecutive numbers for each aging round.
							seq.DebugGetTestImagePath				= ConfigurationSettings.AppSettings["SequenceDebugMode_ChartDir"] + "_" + ( 2 + ctAging * 3 ).ToString("000") + ".png";
						}
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OR_GetTestImageCHART;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OR_GetTestImageCHART, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OR側光軸ズレ確認 シーケンス
				case stateType.Inspection_Camera_OR_CheckOpticalAxisGaps:
					{
						// シーケンスを実行
						clsInspectionCameraCheckOpticalAxisGaps seq = new clsInspectionCameraCheckOpticalAxisGaps();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckOpticalAxisGaps.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_OR_CheckOpticalAxisGaps;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						// pbChart_OR comes from the OR CHART capture case.
						seq.picChart								= this.pbChart_OR;
						seq.imageIndex								= Define.IMAGE_INDEX_CHART_OR;
						seq.Inspection_Camera_StandardChartSetting	= Program.clsMng.parameter.Inspection_Camera_StandardChartSetting_OR;
						seq.Inspection_Camera_CheckOpticalAxisGaps_Rect = Program.clsMng.parameter.Inspection_Camera_OR_CheckOpticalAxisGaps_Rect;
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OR_CheckOpticalAxisGaps;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OR_CheckOpticalAxisGaps, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OR側解像度チェック状態 シーケンス
				case stateType.Inspection_Camera_OR_CheckResolution:
					{
						// シーケンスを実行
						clsInspectionCameraCheckResolution seq = new clsInspectionCameraCheckResolution();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_OR_CHECKRESOLUTION;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckResolution.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_OR_CheckResolution;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.picChart								= this.pbChart_OR;
						seq.imageIndex								= Define.IMAGE_INDEX_CHART_OR;
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentCenter		= Program.clsMng.parameter.Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentCenter.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopLeft		= Program.clsMng.parameter.Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentTopLeft.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopCenter	= Program.clsMng.parameter.Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentTopCenter.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopRight	= Program.clsMng.parameter.Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentTopRight.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomLeft	= Program.clsMng.parameter.Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentBottomLeft.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomCenter= Program.clsMng.parameter.Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentBottomCenter.get(0.0);
						seq.Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomRight	= Program.clsMng.parameter.Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentBottomRight.get(0.0);
						seq.Inspection_Camera_CheckResolution_Binlevel						= Program.clsMng.parameter.Inspection_Camera_OR_CheckResolution_Binlevel.get(0);
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OR_CheckResolution;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OR_CheckResolution, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OR側色チェック状態 シーケンス
				case stateType.Inspection_Camera_OR_CheckColor:
					{
						// シーケンスを実行
						clsInspectionCameraCheckColor seq = new clsInspectionCameraCheckColor();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_OR_CHECKCOLOR;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckColor.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_OR_CheckColor;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.picChart								= this.pbChart_OR;
						seq.imageIndex								= Define.IMAGE_INDEX_CHART_OR;
						seq.Inspection_Camera_CheckColorRed_Threshold	= Program.clsMng.parameter.Inspection_Camera_OR_CheckColorRed_Threshold;
						seq.Inspection_Camera_CheckColorGreen_Threshold	= Program.clsMng.parameter.Inspection_Camera_OR_CheckColorGreen_Threshold;
						seq.Inspection_Camera_CheckColorBlue_Threshold	= Program.clsMng.parameter.Inspection_Camera_OR_CheckColorBlue_Threshold;
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OR_CheckColor;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OR_CheckColor, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OR側テスト画像取得状態(WHITE画像) シーケンス
				// The OR WHITE capture is the last capture case in this switch. Once all six
				// captures have run, every slot of visualInspectionResults has been handed to a
				// capture sequence.
				case stateType.Inspection_Camera_OR_GetTestImageWHITE:
					{
						// シーケンスを実行
						clsInspectionCameraGetTestImage seq = new clsInspectionCameraGetTestImage();
						seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_CAMERA_OR_GETTESTIMAGEWHITE;
						seq.sequenceTitle							= this.lblTitle_Camera_GetTestImageWHITE.Text.Replace("\r\n", " ");
						seq.ownControl = this;
						seq.Logger = Program.clsLogger;
						seq.comFR = comFR;
						seq.dtNow = dtNow;
						seq.lblResult = this.lblResult_Camera_OR_GetTestImageWHITE;
						seq.SummaryCsv = SummaryCsv;
						seq.inspectProperty = inspectProperty;
						seq.getTestImagePath = inspectProperty.Inspection_Camera_OR_GetTestImage_WHITE_Path;
						seq.getTestImageId = "OR-WHITE";
						seq.imageIndex = Define.IMAGE_INDEX_WHITE_OR;
						seq.picImage = this.pbWhite_OR;
						seq.DebugGetTestImagePath = ConfigurationSettings.AppSettings["DebugGetTestImagePath_White_OR"];
						if( Convert.ToInt32( ConfigurationSettings.AppSettings["IsSequenceDebugMode_White"] ) == 1 )
						{
							// ctAging = 10 gives 2 + 30 = 32, so the file is _032 in the WHITE
							// directory.
							seq.DebugGetTestImagePath				= ConfigurationSettings.AppSettings["SequenceDebugMode_WhiteDir"] + "_" + ( 2 + ctAging * 3 ).ToString("000") + ".png";
						}
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OR_GetTestImageWHITE;
						this.callProcess( seq );

						sequenceResultManager.setResult( stateType.Inspection_Camera_OR_GetTestImageWHITE, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：OR側汚れチェック シーケンス
				case stateType.Inspection_Camera_OR_CheckStain:
					{
						// シーケンスを実行
						clsInspectionCameraCheckStain seq			= new clsInspectionCameraCheckStain();
						seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_OR_CHECKSTAIN;
						seq.sequenceTitle							= this.lblTitle_Camera_CheckStain.Text.Replace("\r\n", " ");
						seq.ownControl								= this;
						seq.Logger									= Program.clsLogger;
						seq.comFR									= comFR;
						seq.dtNow									= dtNow;
						seq.lblResult								= this.lblResult_Camera_OR_CheckStain;
						seq.SummaryCsv								= SummaryCsv;
						seq.inspectProperty							= inspectProperty;
						seq.imageIndex								= Define.IMAGE_INDEX_WHITE_OR;
						// pbWhite_OR comes from the OR WHITE capture case.
						seq.picWhite								= this.pbWhite_OR;
						seq.Inspection_Camera_CheckStain_NGStainNum						= Program.clsMng.parameter.Inspection_Camera_OR_CheckStain_NGStainNum.get(0);
						seq.Inspection_Camera_CheckStain_SrcGamma						= Program.clsMng.parameter.Inspection_Camera_OR_CheckStain_SrcGamma.get(0.0);
						seq.Inspection_Camera_CheckStain_RaduisStepMaxCount				= Program.clsMng.parameter.Inspection_Camera_OR_CheckStain_RaduisStepMaxCount.get(0);
						seq.Inspection_Camera_CheckStain_DestGamma						= Program.clsMng.parameter.Inspection_Camera_OR_CheckStain_DestGamma.get(0.0);
						seq.Inspection_Camera_CheckStain_BlurSize						= Program.clsMng.parameter.Inspection_Camera_OR_CheckStain_BlurSize.get(0);
						seq.Inspection_Camera_CheckStain_SkipAreaMin					= Program.clsMng.parameter.Inspection_Camera_OR_CheckStain_SkipAreaMin.get(0.0);
						seq.Inspection_Camera_CheckStain_InBoxCountThresh				= Program.clsMng.parameter.Inspection_Camera_OR_CheckStain_InBoxCountThresh.get(0);
						seq.Inspection_Camera_CheckStain_ErrorOverExposureBrightnessAveThresh					= Program.clsMng.parameter.Inspection_Camera_OR_CheckStain_ErrorOverExposureBrightnessAveThresh.get(0);
						seq.visualInspectionResults					= visualInspectionResults;
						seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_OR_CheckStain;
						this.callProcess( seq );
						
						sequenceResultManager.setResult( stateType.Inspection_Camera_OR_CheckStain, seq.sequenceResult );
					}
					break;
				#endregion

				#region 検査中状態：視差補正パラメータ算出 シーケンス
				// Parallax calibration gets no picture box or imageIndex from this case. It
				// receives only the shared visualInspectionResults array and a long list of
				// numeric inputs.
				case stateType.Inspection_Camera_CalibrateParallax:
				{
					// シーケンスを実行
					clsInspectionCameraCalibrateParallax seq	= new clsInspectionCameraCalibrateParallax();
					// Parallax calibration is numbered 507, in the OR camera range, even though it
					// uses images from more than one camera.
					seq.ErrorLocation							= Define.ERROR_LOCATION_INSPECTION_CAMERA_CALIBRATEPARALLAX;
					seq.sequenceTitle							= this.lblTitle_Camera_CalibrateParallax.Text.Replace("\r\n", " ");
					seq.ownControl								= this;
					seq.Logger									= Program.clsLogger;
					seq.comFR									= comFR;
					seq.dtNow									= dtNow;
					seq.lblResult								= this.lblResult_Camera_CalibrateParallax;
					seq.SummaryCsv								= SummaryCsv;
					seq.inspectProperty							= inspectProperty;
					// The contrast sweep runs from AdjustContrastFrom to AdjustContrastTo in steps
					// of AdjustContrastIncrement.
					seq.adjust_contrast_from					= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_AdjustContrastFrom.get(0);
					// The contrast From, To and Increment values are all fetched with get(0).
					seq.adjust_contrast_to						= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_AdjustContrastTo.get(0);
					seq.adjust_contrast_increment					= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_AdjustContrastIncrement.get(0);
					// x_corner_num and y_corner_num give the chart corner grid. p, s and q are
					// chart points, and real_distance is the physical P–Q distance that goes with
					// cam_chart_distance.
					seq.x_corner_num								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_XCornerNum.get(0);
					// The corner counts and the P, S and Q coordinates are fetched with get(0).
					// The two distances below are the only chart geometry values that use
					// get(0.0).
					seq.y_corner_num								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_YCornerNum.get(0);
					seq.p_x							  				= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_P_X.get(0);
					seq.p_y							  				= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_P_Y.get(0);
					seq.s_x						  					= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_S_X.get(0);
					seq.s_y						  					= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_S_Y.get(0);
					seq.q_x							  				= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_Q_X.get(0);
					seq.q_y							  				= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_Q_Y.get(0);
					seq.real_distance								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_PQDistance.get(0.0);
					seq.cam_chart_distance							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_CamChartDistance.get(0.0);
					// These are the pass limits for each calibrated value: translation, scale, Z,
					// X and Y rotation, and the left and right angle of view.
					seq.translationX_Min							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_translationX_Min.get(0.0);
					// Each limit is its own parameter, and all of them are fetched with get(0.0).
					// This case does not check that Min is at or below Max.
					seq.translationX_Max							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_translationX_Max.get(0.0);
					seq.translationY_Min							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_translationY_Min.get(0.0);
					seq.translationY_Max							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_translationY_Max.get(0.0);
					seq.scale_Min									= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_scale_Min.get(0.0);
					seq.scale_Max									= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_scale_Max.get(0.0);
					seq.rotationZ_Min								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_rotationZ_Min.get(0.0);
					seq.rotationZ_Max								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_rotationZ_Max.get(0.0);
					seq.angleOfViewLeft_Min							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_angleOfViewLeft_Min.get(0.0);
					seq.angleOfViewLeft_Max							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_angleOfViewLeft_Max.get(0.0);
					seq.angleOfViewRight_Min						= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_angleOfViewRight_Min.get(0.0);
					seq.angleOfViewRight_Max						= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_angleOfViewRight_Max.get(0.0);
					seq.rotationX_Min								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_rotationX_Min.get(0.0);
					seq.rotationX_Max								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_rotationX_Max.get(0.0);
					seq.rotationY_Min								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_rotationY_Min.get(0.0);
					seq.rotationY_Max								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_rotationY_Max.get(0.0);
					// A second, separate set of ForQC limits covers translation, scale and Z
					// rotation only.
					seq.ForQC_translationX_Min							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_ForQC_translationX_Min.get(0.0);
					seq.ForQC_translationX_Max							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_ForQC_translationX_Max.get(0.0);
					seq.ForQC_translationY_Min							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_ForQC_translationY_Min.get(0.0);
					seq.ForQC_translationY_Max							= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_ForQC_translationY_Max.get(0.0);
					seq.ForQC_scale_Min									= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_ForQC_scale_Min.get(0.0);
					seq.ForQC_scale_Max									= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_ForQC_scale_Max.get(0.0);
					seq.ForQC_rotationZ_Min								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_ForQC_rotationZ_Min.get(0.0);
					seq.ForQC_rotationZ_Max								= Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_ForQC_rotationZ_Max.get(0.0);
                    // Whether a confirmation window is shown after calibration comes from a
                    // parameter read here.
                    seq.Inspection_Camera_CalibrateParallax_ShowConfirmWindow = Program.clsMng.parameter.Inspection_Camera_CalibrateParallax_ShowConfirmWindow.get();
					seq.visualInspectionResults					= visualInspectionResults;
					// The enable flag is assigned after every parameter has been fetched. All of
					// these reads happen even when calibration is disabled.
					seq.isRunProcess							= Program.clsMng.sequence.Sequence.Inspection_Camera_CalibrateParallax;
					this.callProcess( seq );

					sequenceResultManager.setResult( stateType.Inspection_Camera_CalibrateParallax, seq.sequenceResult );
				}
				break;
			#endregion

			#region 検査中状態：IN側テスト画像削除状態 シーケンス
			// The deletion steps get only the common inputs. No file path and no
			// visualInspectionResults array are set on them here.
			case stateType.Inspection_Camera_IN_DeleteTestImage:
			{
				// シーケンスを実行
				clsInspectionCameraDeleteTestImage seq = new clsInspectionCameraDeleteTestImage();
				// The test image deletion steps use codes ending in 08 for IN, OL and OR, and they
				// share one title label.
				seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_CAMERA_IN_DELETETESTIMAGE;
				seq.sequenceTitle							= this.lblTitle_Camera_DeleteTestImage.Text.Replace("\r\n", " ");
                seq.ownControl = this;
                seq.Logger = Program.clsLogger;
                seq.comFR = comFR;
                seq.dtNow = dtNow;
                seq.lblResult = this.lblResult_Camera_IN_DeleteTestImage;
                seq.SummaryCsv = SummaryCsv;
                seq.inspectProperty = inspectProperty;
                seq.isRunProcess = Program.clsMng.sequence.Sequence.Inspection_Camera_IN_DeleteTestImage;
                this.callProcess(seq);

                sequenceResultManager.setResult(stateType.Inspection_Camera_IN_DeleteTestImage, seq.sequenceResult);
			}
			break;
			#endregion

			#region 検査中状態：OL側テスト画像削除状態 シーケンス
			// OL deletion matches the IN case except for its ErrorLocation, result label and
			// enable flag.
			case stateType.Inspection_Camera_OL_DeleteTestImage:
			{
				// シーケンスを実行
				clsInspectionCameraDeleteTestImage seq = new clsInspectionCameraDeleteTestImage();
				seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_CAMERA_OL_DELETETESTIMAGE;
				seq.sequenceTitle							= this.lblTitle_Camera_DeleteTestImage.Text.Replace("\r\n", " ");
                seq.ownControl = this;
                seq.Logger = Program.clsLogger;
                seq.comFR = comFR;
                seq.dtNow = dtNow;
                seq.lblResult = this.lblResult_Camera_OL_DeleteTestImage;
                seq.SummaryCsv = SummaryCsv;
                seq.inspectProperty = inspectProperty;
                seq.isRunProcess = Program.clsMng.sequence.Sequence.Inspection_Camera_OL_DeleteTestImage;
                this.callProcess(seq);

                sequenceResultManager.setResult(stateType.Inspection_Camera_OL_DeleteTestImage, seq.sequenceResult);
			}
			break;
			#endregion

			#region 検査中状態：OR側テスト画像削除状態 シーケンス
			// OR deletion differs from IN and OL only in its ErrorLocation, result label and
			// enable flag.
			case stateType.Inspection_Camera_OR_DeleteTestImage:
			{
				// シーケンスを実行
				clsInspectionCameraDeleteTestImage seq = new clsInspectionCameraDeleteTestImage();
				seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_CAMERA_OR_DELETETESTIMAGE;
				seq.sequenceTitle							= this.lblTitle_Camera_DeleteTestImage.Text.Replace("\r\n", " ");
                seq.ownControl = this;
                seq.Logger = Program.clsLogger;
                seq.comFR = comFR;
                seq.dtNow = dtNow;
                seq.lblResult = this.lblResult_Camera_OR_DeleteTestImage;
                seq.SummaryCsv = SummaryCsv;
                seq.inspectProperty = inspectProperty;
                seq.isRunProcess = Program.clsMng.sequence.Sequence.Inspection_Camera_OR_DeleteTestImage;
                this.callProcess(seq);

                sequenceResultManager.setResult(stateType.Inspection_Camera_OR_DeleteTestImage, seq.sequenceResult);
			}
			break;
			#endregion

			#region 検査中状態：検査ログ書き込み状態(OKNG) シーケンス
			// Of all the sequences built here, the OKNG log step is the only one that receives a
			// total of earlier results, through mainInspectResult.
			case stateType.Inspection_Result_WriteInspectionLogOKNG:
			{
				// シーケンスを実行
				clsInspectionResultWriteInspectionLogOKNG seq = new clsInspectionResultWriteInspectionLogOKNG();
				seq.ErrorLocation = Define.ERROR_LOCATION_INSPECTION_RESULT_WRITEINSPECTIONLOGOKNG;
				seq.sequenceTitle							= this.lblTitle_Result_WriteInspectionLogOKNG.Text.Replace("\r\n", " ");
                seq.ownControl = this;
                seq.Logger = Program.clsLogger;
                seq.comFR = comFR;
                seq.dtNow = dtNow;
                seq.lblResult = this.lblResult_Result_WriteInspectionLogOKNG;
                seq.SummaryCsv = SummaryCsv;
                seq.inspectProperty = inspectProperty;
                // The total is computed before this step's own result is recorded, so it covers
                // only the steps recorded up to this point.
                seq.mainInspectResult = sequenceResultManager.sumTotalResult(true);
                // The total above is computed whatever this flag holds, so sumTotalResult runs
                // even when the log step is disabled.
                seq.isRunProcess = Program.clsMng.sequence.Sequence.Inspection_Result_WriteInspectionLogOKNG;
                this.callProcess(seq);

                // This step's result is stored after callProcess returns, so any total taken later
                // also includes the OKNG log step.
                sequenceResultManager.setResult(stateType.Inspection_Result_WriteInspectionLogOKNG, seq.sequenceResult);
			}
			break;
			#endregion

			#region 検査後処理中状態：後処理
			// The exit step gets the same minimal inputs as the initializing step. Its result is
			// not recorded.
			case stateType.InspectionExiting:
			{
				// シーケンスを実行
				clsInspectionExiting seq	= new clsInspectionExiting();
				// The exiting sequence gets no ErrorLocation, title, result label, SummaryCsv or
				// inspectProperty.
				seq.ownControl			= this;
				seq.Logger				= Program.clsLogger;
				seq.comFR				= comFR;
				seq.dtNow				= dtNow;
				this.callProcess( seq );
				}
				break;
			#endregion

			#region 検査中状態：シリアルスキャン シーケンス
			// The serial scan builds no sequence object and does not call callProcess. It works
			// directly on the form's barcode fields and calls LoadBarcode.
			case stateType.Inspection_Result_ScanSerialNumber:
			{
				// スキャン開始。
				Program.clsLogger.WriteWithDateTime( NtdUtility.createSeqTitle( this.lblTitle_Result_ScanSerialNumber.Text.Replace("\r\n", " "), Define.ERROR_LOCATION_INSPECTION_RESULT_SCANSERIALNUMBER ) + Environment.NewLine );
				// When enabled, the barcode type on inspectProperty is set to Serial and the
				// barcode fields are reset before LoadBarcode is called. LoadBarcode's return
				// value then decides between recording Normal and stopping the run.
				if( Program.clsMng.sequence.Sequence.Inspection_Result_ScanSerialNumber )
				{
					// The barcode state is cleared before focusing txtBarcode, so that input left
					// from an earlier scan cannot become part of this serial number.
					inspectProperty.ScanningBarcodeType	= NtdDefine.ScanningBarcodeType.Serial;
					// IsBarcodeMode is set to true before LoadBarcode runs. Nothing in this method
					// sets it back afterwards.
					IsBarcodeMode					= true;
					BarcodeStrings					= "";
					this.txtBarcode.Text				= "";
					BarcodeStringsSerialNumber		= "";
					this.txtBarcode.Focus();

					lblPromptBarcode.Text			= "Scan Barcode (Serial Number)";

					// バーコードを読み込む
					if( LoadBarcode() )
					{
						// 読み込んだバーコードに問題が無いのでシーケンスを終了する。
						Program.clsLogger.WriteWithDateTime( "BarcodeStrings = " + BarcodeStringsSerialNumber + Environment.NewLine );

						// On a good scan, BarcodeStringsSerialNumber is written to four places:
						// this result label, lblSerialNo, the CSV Serial Number header and
						// inspectProperty.SerialNo.
						this.lblResult_Result_ScanSerialNumber.Text			= BarcodeStringsSerialNumber;
						this.lblResult_Result_ScanSerialNumber.BackColor	= Color.LimeGreen;
						this.lblSerialNo.Text								= BarcodeStringsSerialNumber;
						
						// Set解析用CSVデータ。
						SummaryCsv.Header["Serial Number"]	= BarcodeStringsSerialNumber;

						// Schaleから取得が必要な為、ここでクラスにセットする。
						inspectProperty.SerialNo							= BarcodeStringsSerialNumber;	// シリアルナンバーを登録

						// A good scan is recorded as Normal directly, because no sequence object
						// supplies a result for this step.
						sequenceResultManager.setResult( stateType.Inspection_Result_ScanSerialNumber, ResultType.Normal );
						
					}
					else
					{
						// 読み込んだバーコードに問題があるので停止する。
						this.lblResult_Result_ScanSerialNumber.Text			= "NG";
						// On failure the serial fields stay empty from the reset above, and
						// neither the CSV header nor inspectProperty.SerialNo is written in this
						// branch.
						this.lblResult_Result_ScanSerialNumber.BackColor	= Color.Red;

						// On a bad barcode no result is recorded for this step. Instead,
						// IsStopSequence halts the run.
						sequenceResultManager.IsStopSequence = true;
					}
				}
				else
				{
					// Gray with SKIP marks a disabled scan. The other two outcomes are the
					// LimeGreen serial text and the red NG.
					this.lblResult_Result_ScanSerialNumber.BackColor	= Color.Gray;
					this.lblResult_Result_ScanSerialNumber.Text			= "SKIP";

					// When the scan is disabled, the step is recorded as Skip and the serial
					// fields keep their cleared values.
					sequenceResultManager.setResult( stateType.Inspection_Result_ScanSerialNumber, ResultType.Skip );

				}

			}
			break;
			#endregion
			
				#region 検査中状態：目視検査 シーケンス
				// Visual inspection also builds no sequence object. It shows a modal window and
				// then turns the shared visualInspectionResults array into one result for the
				// whole step.
				case stateType.Inspection_Result_VisualInspect:
					{
						// シーケンスを実行
						Program.clsLogger.WriteWithDateTime( NtdUtility.createSeqTitle( this.lblTitle_Result_VisualInspect.Text.Replace("\r\n", " "), Define.ERROR_LOCATION_INSPECTION_RESULT_VISUALINSPECT ) + Environment.NewLine );
						if( Program.clsMng.sequence.Sequence.Inspection_Result_VisualInspect )
						{
							// The delegate wraps showModalWindowAtMainThread so that Invoke can
							// run it on the form's thread. The target takes no arguments, so the
							// argument array passed to Invoke is empty.
							ShowModalWindowAtMainThreadDelegate showModalWindowAtMainThreadDelegate		= new ShowModalWindowAtMainThreadDelegate( showModalWindowAtMainThread );
							// The modal window must be shown on the UI thread, so it goes through
							// Invoke. Invoke blocks until the call returns, so the results are
							// read only after the operator has finished.
							Invoke( showModalWindowAtMainThreadDelegate, new object[]{} );

							// ret collects the display text, and str holds the code for the
							// current slot. resultType starts as Normal and can only be changed to
							// Error inside the loop.
							string ret					= "";
							string str					= "";
							ResultType resultType		= ResultType.Normal;
							// view_IN, view_OL and view_OR hold bit sets for each camera and feed
							// the error code. With view_IN = 1, view_OL = 0 and view_OR = 3, the
							// code receives 1 and 0 * 10 + 3 = 3, so a zero OL digit drops out.
							// view_OL = 2 with view_OR = 0 gives 20.
							int view_IN					= 0;
							int view_OL					= 0;
							int view_OR					= 0;
							// view_HO counts the slots that hold HAND_OK. No other state
							// increments it.
							int view_HO					= 0;
							// The flag is reset on every pass so that an NG on one image does not
							// carry over to the next.
							bool isThisViewNG			= false;	// 目視N出力用
							// Slots 0–2 are WHITE IN, OL and OR, and slots 3–5 are CHART IN, OL
							// and OR, following the imageIndex layout used by the capture steps.
							for( int i=0; i<Define.IMAGE_INDEX_COUNT; i++ )
							{
								// Clearing the flag at the top of each pass means only the state
								// of the current slot decides whether its camera bit is set.
								isThisViewNG			= false;	// 目視N出力用
								// 文字列作成
								if( visualInspectionResults[i] == Define.VisualInspectionState.AUTO_OK )
								{
									// Automatic results map to A and manual ones to H, each
									// followed by O for OK or N for NG.
									str					= "AO";
								}
								else if( visualInspectionResults[i] == Define.VisualInspectionState.AUTO_NG )
								{
									str					= "AN";
									isThisViewNG		= true;
								}
								else if( visualInspectionResults[i] == Define.VisualInspectionState.HAND_OK )
								{
									// HAND_OK gives HO and adds one to view_HO without setting the
									// NG flag.
									str					= "HO";
									// Only manual OK results are counted. The total is added to
									// the HAND_OK counter afterwards, whether the step passes or
									// fails.
									view_HO++;
								}
								else if( visualInspectionResults[i] == Define.VisualInspectionState.HAND_NG )
								{
									str					= "HN";
									isThisViewNG		= true;
								}
								else if( visualInspectionResults[i] == Define.VisualInspectionState.NOT_GET_IMAGE )
								{
									// A slot with no image gives "-". It neither fails the step
									// nor counts as a manual OK.
									str					= "-";
								}
								else
								{
									// "?" marks a state value that this code does not map, so it
									// shows up in the output instead of being dropped silently.
									str					= "?";
								}

								// If WHITE OL is AUTO_NG and CHART OL is HAND_NG, view_OL becomes
								// 2 on the first slot and 2 | 1 = 3 on the second.
								if( isThisViewNG )
								{
									// A WHITE NG sets bit 2 for its camera and a CHART NG sets bit
									// 1. A camera failing both images gets 3.
									if( i == Define.IMAGE_INDEX_WHITE_IN )		view_IN |= 2;
									else if( i == Define.IMAGE_INDEX_WHITE_OL )	view_OL |= 2;
									else if( i == Define.IMAGE_INDEX_WHITE_OR )	view_OR |= 2;
									else if( i == Define.IMAGE_INDEX_CHART_IN )	view_IN |= 1;
									else if( i == Define.IMAGE_INDEX_CHART_OL )	view_OL |= 1;
									else if( i == Define.IMAGE_INDEX_CHART_OR )	view_OR |= 1;

									// Any single NG, automatic or manual, fails the whole visual
									// inspection.
									resultType			= ResultType.Error;
								}

								// Tracing AUTO_OK, AUTO_NG, HAND_OK, AUTO_OK, NOT_GET_IMAGE and
								// HAND_NG through slots 0 to 5 builds "AO, AN, HO", a newline,
								// then "AO, -, HN". That leaves view_OL = 2, view_OR = 1, view_HO
								// = 1, and resultType as Error.
								ret						= ret + str;
								// The output has two lines of three entries each, WHITE first and
								// then CHART, for example "AO, AN, HO" + newline + "AO, -, AO".
								if( i == Define.IMAGE_INDEX_WHITE_OR )
								{
									// The newline after WHITE OR starts the second line. Because
									// the loop walks the slots in ascending order, the WHITE codes
									// are written first.
									ret					= ret + Environment.NewLine;
								}
								else if( i == Define.IMAGE_INDEX_CHART_OR )
								{
									// Breaking on the last slot stops a trailing ", " from being
									// added.
									break;
								}
								else
								{
									ret					= ret + ", ";
								}
							}

							// 値に追従して、結果色を変える
							MioDelegateWriteText mioDelegateWriteText = new MioDelegateWriteText();
							// The label is updated through NtdUtility.WriteResultToResultLabel
							// with a MioDelegateWriteText, the form and the label, rather than
							// being set directly as in the scan case.
							NtdUtility.WriteResultToResultLabel( mioDelegateWriteText, this, this.lblResult_Result_VisualInspect, resultType, ret );

							// The result is stored before the log line and before any error code.
							// For the trace above, the log reads AO, AN, HO, AO, -, HN, and the
							// error code gets view_IN = 0 with a packed OL and OR value of 2 * 10
							// + 1 = 21. HAND_OK then grows by 1.
							sequenceResultManager.setResult( stateType.Inspection_Result_VisualInspect, resultType );

							// The newline is replaced so the log entry stays on one line.
							Program.clsLogger.WriteWithDateTime( "Visual Inspection ret = " + ret.Replace( Environment.NewLine , ", " ) + Environment.NewLine );

							// NG時のエラーコード：WHITE画像NG(2)、CHART画像NG(1)、両方NG(3)
							if( resultType == ResultType.Error )
							{
								// IN goes in as a single digit, while OL and OR are packed as tens
								// and units. For example, OL = 3 and OR = 2 give 32.
								NtdErrorCodeFR.SequenceError( 5, 0, view_IN, view_OL * 10 + view_OR, "Visual Inspection NG" );
							}
							// The hand-OK count is added after any error is reported, so manual
							// passes are counted even when the step fails.
							Program.clsMngApp.application.ExecuteTestCount.HAND_OK = Program.clsMngApp.application.ExecuteTestCount.HAND_OK + view_HO;
						}
						else
						{
							// A disabled visual inspection is recorded as Skip, with no window
							// shown and no counters changed.
							this.sequenceResultManager.setResult( stateType.Inspection_Result_VisualInspect, ResultType.Skip );

						}
					}
					break;
				#endregion
					
				// States not listed here do nothing and record no result.
				default:
					break;
			}

		}

	}

}
