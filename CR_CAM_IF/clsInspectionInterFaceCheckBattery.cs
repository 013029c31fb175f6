/*
 * Reads three battery values from the device over comFR in a fixed order: battery type, Vcell
 * board voltage, then remaining battery. Each value is checked against the public threshold
 * fields, which must be set before Do runs. Each step runs only while sequenceResult is still
 * Pass, so the first failure skips every later query. A communication failure becomes NG when the
 * status code is NG and Fail otherwise; a reply that is not valid hex becomes Fail; an
 * out-of-range value becomes NG. Parsed values are logged, joined into the result text, partly
 * copied into SummaryCsv.Header, and finally written to the result label.
 */
using System;
using WeldaRa;
using static WeldaRa.NtdFR;
using System.Windows.Forms;
using CR_CAM_IF;

namespace CR_CAM_IF
{
    public class clsInspectionInterFaceCheckBattery : clsProcessCR_CAM_IF
    {
        #region 変数
        /// <summary>
        /// Inclusive millivolt bounds for the Vcell board reading, compared after the raw reply has
        /// been multiplied by 20; a reading equal to either bound passes.
        /// </summary>
        public int Inspection_InterFace_CheckBattery_VcellBoardThresholdMin;
        public int Inspection_InterFace_CheckBattery_VcellBoardThresholdMax;
        /// <summary>
        /// Lowest accepted remaining-battery value, in the same units as the parsed hex reply; a
        /// value equal to it passes.
        /// </summary>
        public int Inspection_InterFace_CheckBattery_BatteryRemainmin;
        /// <summary>
        /// Expected battery type as hex text, parsed with the same hex rules as the reply, so "0A"
        /// here and "A" from the device compare equal.
        /// </summary>
        public string Inspection_InterFace_CheckBattery_BatteryTypeHEX = "";
        #endregion

        #region コンストラクタ

        public clsInspectionInterFaceCheckBattery()
        { }
        #endregion

        #region メソッド

        public override bool Do()
        {
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle,ErrorLocation) + Environment.NewLine);
            // Collects the parsed values as "type, vcell, remain"; if the first query fails
            // nothing is added and the label shows "-".
            string resultText = "";

            // IF_GetBatteryType          
            if (sequenceResult == ResultType.Pass)
            {
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_GetBatteryType, "");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                if (!res.totalResult)
                {
                    // 通信結果NG
                    sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                    // The raw reply argument and status code are attached to the error record so
                    // the failed exchange can be traced.
                    NtdErrorCodeFR.SequenceError(42, 0, 0, res.responseArgument, "RSC = " + res.RSC);
                }
                else
                {
                    bool success = true;
                    int batteryType=0, batteryTypeThreshold=0;
                    if (success)
                    {
                        // Both strings must be plain hexadecimal digits, because
                        // NumberStyles.HexNumber accepts no "0x" prefix; either parse failing
                        // marks the step Fail, even if the other one succeeded.
                        if (!Int32.TryParse(res.responseArgument, System.Globalization.NumberStyles.HexNumber, null, out batteryType))
                        {
                            success = false;
                        }
                        if (!Int32.TryParse(this.Inspection_InterFace_CheckBattery_BatteryTypeHEX, System.Globalization.NumberStyles.HexNumber, null, out batteryTypeThreshold))
                        {
                            success = false;
                        }
                    }
                    if (success)
                    {
                        Logger.WriteWithDateTime("IF_GetBatteryType batteryType = " + batteryType + Environment.NewLine);

                        // An exact numeric match is required; for example, reply "1F" and
                        // configured "1f" both parse to 31 and pass, while 30 against 31 is NG.
                        if (batteryType != batteryTypeThreshold )
                        {
                            Logger.WriteWithDateTime("[NG] batteryType does not match the threshold. batteryType = " + batteryType + " threshold = " + batteryTypeThreshold + Environment.NewLine);
                            this.sequenceResult = ResultType.NG;
                            NtdErrorCodeFR.SequenceError(42, 1, 0, 0, "");
                        }
                        // The type is added to the result text even when it mismatched, so the
                        // label shows what the device actually reported.
                        resultText += batteryType.ToString() + ", ";
                    }
                    else
                    {
                        // An unparsable reply, or an unparsable configured type, ends the sequence
                        // as Fail rather than NG.
                        Logger.WriteWithDateTime("IF_GetBatteryType argument is illegal format. arg = " + res.responseArgument + Environment.NewLine);
                        this.sequenceResult = ResultType.Fail;
                    }
                }
            }

            // IF_GetVcellBoard
            if (sequenceResult == ResultType.Pass)
            {
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_GetVcellBoard, "");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                if (!res.totalResult)
                {
                    // 通信結果NG
                    sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(42, 2, 0, res.responseArgument, "RSC = " + res.RSC);
                }
                else
                {
                    bool success = true;
                    int vcellBoard = 0;
                    if (success)
                    {
                        if (!Int32.TryParse(res.responseArgument, System.Globalization.NumberStyles.HexNumber, null, out vcellBoard))
                        {
                            success = false;
                        }
                        // Converts the raw count to millivolts; for example, reply "96" parses to
                        // 150, giving 3000 mV. After a failed parse the value is 0 × 20, but
                        // success is already false, so it is never compared.
                        vcellBoard = vcellBoard * 20; // mVへ変換
                    }
                    if (success)
                    {
                        Logger.WriteWithDateTime("IF_GetVcellBoard vcellBoard = " + vcellBoard + Environment.NewLine);
                        // Both bounds are checked independently; with min 2800 and max 3300, 3000
                        // passes, and 2780 takes the lower-bound NG branch.
                        if (vcellBoard < this.Inspection_InterFace_CheckBattery_VcellBoardThresholdMin)
                        {
                            Logger.WriteWithDateTime("[NG] vcellBoard is lower than the threshold. vcellBoard = " + vcellBoard + " threshold min = " + this.Inspection_InterFace_CheckBattery_VcellBoardThresholdMin + Environment.NewLine);
                            this.sequenceResult = ResultType.NG;
                            NtdErrorCodeFR.SequenceError(42, 3, 0, 0, "");
                        }
                        if (vcellBoard > this.Inspection_InterFace_CheckBattery_VcellBoardThresholdMax)
                        {
                            Logger.WriteWithDateTime("[NG] vcellBoard is higher than the threshold. vcellBoard = " + vcellBoard + " threshold max = " + this.Inspection_InterFace_CheckBattery_VcellBoardThresholdMax + Environment.NewLine);
                            this.sequenceResult = ResultType.NG;
                            NtdErrorCodeFR.SequenceError(42, 4, 0, 0, "");
                        }
                        // Logged, result-text and CSV values are all the scaled millivolt figure,
                        // not the raw reply.
                        resultText += vcellBoard.ToString() + ", ";
                        SummaryCsv.Header["Vcell Board"] = vcellBoard.ToString();
                    }
                    else
                    {
                        Logger.WriteWithDateTime("IF_GetVcellBoard argument is illegal format. arg = " + res.responseArgument + Environment.NewLine);
                        this.sequenceResult = ResultType.Fail;
                    }
                }
            }

            // IF_GetBatteryRemain
            if (sequenceResult == ResultType.Pass)
            {
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_GetBatteryRemain, "");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                if (!res.totalResult)
                {
                    // 通信結果NG
                    sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(42, 5, 0, res.responseArgument, "RSC = " + res.RSC);
                }
                else
                {
                    bool success = true;
                    int batteryRemain = 0;
                    if (success)
                    {
                        // The remaining-battery reply is used unscaled, unlike the Vcell reading.
                        if (!Int32.TryParse(res.responseArgument, System.Globalization.NumberStyles.HexNumber, null, out batteryRemain))
                        {
                            success = false;
                        }
                    }
                    if (success)
                    {
                        Logger.WriteWithDateTime("IF_GetBatteryRemain batteryRemain = " + batteryRemain + Environment.NewLine);

                        // Only a lower bound applies here; any value at or above the minimum
                        // passes.
                        if (batteryRemain < this.Inspection_InterFace_CheckBattery_BatteryRemainmin)
                        {
                            Logger.WriteWithDateTime("[NG] batteryRemain is lower than the threshold. batteryRemain = " + batteryRemain + " threshold min = " + this.Inspection_InterFace_CheckBattery_BatteryRemainmin + Environment.NewLine);
                            this.sequenceResult = ResultType.NG;
                            NtdErrorCodeFR.SequenceError(42, 6, 0, 0, "");
                        }
                        // Last field of the result text, so no separator is appended after it.
                        resultText += batteryRemain.ToString();
                        SummaryCsv.Header["Battery Remain"] = batteryRemain.ToString();
                    }
                    else
                    {
                        Logger.WriteWithDateTime("IF_GetBatteryRemain argument is illegal format. arg = " + res.responseArgument + Environment.NewLine);
                        this.sequenceResult = ResultType.Fail;
                    }
                }
            }

            // Writes the final sequenceResult and text through the delegate and owning control;
            // "-" is shown when no value was collected.
            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult,
                                                this.sequenceResult,
                                                resultText != "" ? resultText : "-");

            // Returns false on every path; the outcome is carried only by sequenceResult and the
            // result label.
            return false;
        }
        #endregion
    }
}
