/*
 * Tests the device's microphone and remote key. It samples the microphone once in silence and once
 * while a sound-on command is issued from the UI thread through BeginInvoke. Each three-field hex
 * reply is parsed by getArgumentsIF_MicSampling, and its average amplitude is stored in the
 * registry. That average is then judged either against a reference registry (check mode) or
 * against the fixed threshold fields. The remote key is then driven through comIRNOP: key on, test
 * expecting success, key off, test expecting NG, with 100 ms waits. Every step is gated on
 * sequenceResult being Pass, except the key-off recovery after an NG key test.
 */
using System;
using WeldaRa;
using System.Windows.Forms;
using System.Threading;
using static WeldaRa.NtdFR;
using CR_CAM_IF;

namespace CR_CAM_IF
{
    public class clsInspectionInterFaceCheckMic : clsProcessCR_CAM_IF
    {
        #region メンバー変数

        /// <summary>
        /// Second command channel, carrying the sound-on and remote-key commands; it is
        /// dereferenced by those steps, so it must be assigned before Do reaches them.
        /// </summary>
        public NtdCommunicateIRNOP comIRNOP;
        /// <summary>
        /// Highest silent average amplitude accepted outside check mode; a reading equal to it
        /// passes.
        /// </summary>
        public int Inspection_InterFace_CheckMic_AmpSilentmax;
        /// <summary>
        /// Lowest signal average amplitude accepted outside check mode; a reading equal to it
        /// passes.
        /// </summary>
        public int Inspection_InterFace_CheckMic_AmpSoundmin;
        #endregion

        public override bool Do()
        {
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + Environment.NewLine);
            // Collects "silentAverage, signalAverage"; when the silent step fails it stays empty
            // and the label shows "-".
            string resultText = "";

            // IF_MicSamplingSilent
            if (sequenceResult == ResultType.Pass)
            {
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_MicSamplingSilent, "");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                if (!res.totalResult)
                {
                    this.sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                    // Same status mapping as the other steps: an NG status code gives NG, any
                    // other communication failure gives Fail, and the raw reply is attached to the
                    // error.
                    NtdErrorCodeFR.SequenceError(46, 0, 0, res.responseArgument, "RSC = " + res.RSC);
                }
                else
                {
                    bool success = true;
                    int amp_ave = 0, sampling_min = 0, sampling_max = 0;
                    if (success)
                    {
                        // The reply must be three comma-separated hex fields: average amplitude,
                        // sampling minimum and sampling maximum.
                        if (!getArgumentsIF_MicSampling(res.responseArgument, out amp_ave, out sampling_min, out sampling_max))
                        {
                            success = false;
                        }
                    }
                    if (success)
                    {
                        Logger.WriteWithDateTime("IF_MicSamplingSilent amp_ave = " + amp_ave + " sampling_min = " + sampling_min + " sampling_max = " + sampling_max + Environment.NewLine);
                        resultText += amp_ave.ToString() + ", ";
                        // CSV columns receive the parsed values before any threshold is applied,
                        // so failing readings are recorded too.
                        SummaryCsv.Header["MicSamplingSilent Amp Ave"] = amp_ave.ToString();
                        SummaryCsv.Header["MicSamplingSilent Sampling Min"] = sampling_min.ToString();
                        SummaryCsv.Header["MicSamplingSilent Sampling Max"] = sampling_max.ToString();
                        // The measurement is written to the live registry first; the check-mode
                        // branch then reads it back from there as its target value.
                        Program.clsMng.registry.Checkmic_MicSamplingSilent_AmpAve.set(amp_ave);
                        if (inspectProperty.isCheckMode)
                        {
                            SettingRegistryCR_CAM_IF referenceRegistry = null;
                            // The reference registry is reloaded from referenceRegistryFilePath,
                            // which the DUT connection step sets when it switches check mode on.
                            Program.clsMng.LoadRegistry(inspectProperty.referenceRegistryFilePath, out referenceRegistry);

                            double referenceValueCheckmic_MicSamplingSilent_AmpAve = referenceRegistry.Checkmic_MicSamplingSilent_AmpAve.get().Value;
                            Logger.WriteWithDateTime("Checkmic MicSamplingSilent AmpAve = " + referenceValueCheckmic_MicSamplingSilent_AmpAve + Environment.NewLine);
                            double checkmic_MicSamplingSilent_AmpAveMinusThreshold = Program.clsMng.parameter.CheckModeThreshold_Checkmic_MicSamplingSilent_AmpAve_Minus.get().Value;
                            double checkmic_MicSamplingSilent_AmpAvePlusThreshold = Program.clsMng.parameter.CheckModeThreshold_Checkmic_MicSamplingSilent_AmpAve_Plus.get().Value;

                            double targetValueCheckmic_MicSamplingSilent_AmpAve = Program.clsMng.registry.Checkmic_MicSamplingSilent_AmpAve.get().Value;

                            // A reference equal to UNDEFINE_VALUE skips the comparison entirely,
                            // leaving sequenceResult unchanged for this value.
                            if (referenceValueCheckmic_MicSamplingSilent_AmpAve != SettingRegistryCR_CAM_IF.UNDEFINE_VALUE)
                            {
                                // The minus threshold is added, not subtracted, so the accepted
                                // window is [reference + minus, reference + plus]. For example,
                                // reference 100, minus -15 and plus 20 accept 85 to 120 inclusive.
                                if (targetValueCheckmic_MicSamplingSilent_AmpAve < referenceValueCheckmic_MicSamplingSilent_AmpAve + checkmic_MicSamplingSilent_AmpAveMinusThreshold ||
                                    targetValueCheckmic_MicSamplingSilent_AmpAve > referenceValueCheckmic_MicSamplingSilent_AmpAve + checkmic_MicSamplingSilent_AmpAvePlusThreshold
                                    )
                                {
                                    NtdErrorCodeFR.SequenceError(46, 9, 0, 0, "Checkmic_MicSamplingSilent_AmpAve is out of range.");
                                    this.sequenceResult = ResultType.NG;
                                }
                            }
                            Logger.WriteWithDateTime("Done CheckInspectionItems." + Environment.NewLine);
                        }
                        else
                        {
                            // Outside check mode only an upper limit applies to silence; any
                            // average at or below AmpSilentmax passes.
                            if (amp_ave > Inspection_InterFace_CheckMic_AmpSilentmax)
                            {
                                Logger.WriteWithDateTime("[NG] amp_ave is higher than the threshold. amp_ave = " + amp_ave + " threshold = " + Inspection_InterFace_CheckMic_AmpSilentmax + Environment.NewLine);
                                this.sequenceResult = ResultType.NG;
                                NtdErrorCodeFR.SequenceError(46, 1, 0, 0, "");
                            }
                        }
                    }
                    else
                    {
                        // An unparsable reply ends the sequence as Fail rather than NG.
                        Logger.WriteWithDateTime("IF_MicSamplingSilent argument is illegal format. arg = " + res.responseArgument + Environment.NewLine);
                        this.sequenceResult = ResultType.Fail;
                    }
                }
            }

            // IF_MicSamplingSignal
            if (sequenceResult == ResultType.Pass)
            {
                // The delegate is queued on ownControl's UI thread, so the sound-on command is
                // sent there while this thread sends the sampling command.
                SOUND_MICROPHONEDelegate d = new SOUND_MICROPHONEDelegate(this.SOUND_MICROPHONEProc);
                IAsyncResult ar = ownControl.BeginInvoke(d, null);

                // If the UI thread has not yet run the sound command, this check may still see
                // Pass even when the sound command fails; its result is taken after EndInvoke.
                if (sequenceResult == ResultType.Pass)
                {
                    NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_MicSamplingSignal, "");
                    NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                    if (!res.totalResult)
                    {
                        this.sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                        NtdErrorCodeFR.SequenceError(46, 2, 0, res.responseArgument, "RSC = " + res.RSC);
                    }
                    else
                    {
                        bool success = true;
                        int amp_ave = 0, sampling_min = 0, sampling_max = 0;
                        if (success)
                        {
                            // One parser reads both replies because the signal response has the same
                            // three-field format.
                            if (!getArgumentsIF_MicSampling(res.responseArgument, out amp_ave, out sampling_min, out sampling_max))
                            {
                                success = false;
                            }
                        }
                        if (success)
                        {
                            Logger.WriteWithDateTime("IF_MicSamplingSilent amp_ave = " + amp_ave + " sampling_min = " + sampling_min + " sampling_max = " + sampling_max + Environment.NewLine);
                            // Signal average is the last field of the result text, so no separator
                            // follows it.
                            resultText += amp_ave.ToString();
                            SummaryCsv.Header["MicSamplingSignal Amp Ave"] = amp_ave.ToString();
                            SummaryCsv.Header["MicSamplingSignal Sampling Min"] = sampling_min.ToString();
                            SummaryCsv.Header["MicSamplingSignal Sampling Max"] = sampling_max.ToString();
                            // Same store-then-compare pattern as the silent step, under the
                            // Checkmic_MicAamplingSignal_AmpAve registry key.
                            Program.clsMng.registry.Checkmic_MicAamplingSignal_AmpAve.set(amp_ave);
                            if (inspectProperty.isCheckMode)
                            {
                                SettingRegistryCR_CAM_IF referenceRegistry = null;
                                Program.clsMng.LoadRegistry(inspectProperty.referenceRegistryFilePath, out referenceRegistry);

                                double referenceValueCheckmic_MicSamplingSignal_AmpAve = referenceRegistry.Checkmic_MicAamplingSignal_AmpAve.get().Value;
                                Logger.WriteWithDateTime("Checkmic MicAamplingSignal AmpAve = " + referenceValueCheckmic_MicSamplingSignal_AmpAve + Environment.NewLine);
                                double checkmic_MicSamplingSignal_AmpAveMinusThreshold = Program.clsMng.parameter.CheckModeThreshold_Checkmic_MicSamplingSignal_AmpAve_Minus.get().Value;
                                double checkmic_MicSamplingSignal_AmpAvePlusThreshold = Program.clsMng.parameter.CheckModeThreshold_Checkmic_MicSamplingSignal_AmpAve_Plus.get().Value;

                                double targetValueCheckmic_MicSamplingSignal_AmpAve = Program.clsMng.registry.Checkmic_MicAamplingSignal_AmpAve.get().Value;

                                if (referenceValueCheckmic_MicSamplingSignal_AmpAve != SettingRegistryCR_CAM_IF.UNDEFINE_VALUE)
                                {
                                    if (targetValueCheckmic_MicSamplingSignal_AmpAve < referenceValueCheckmic_MicSamplingSignal_AmpAve + checkmic_MicSamplingSignal_AmpAveMinusThreshold ||
                                        targetValueCheckmic_MicSamplingSignal_AmpAve > referenceValueCheckmic_MicSamplingSignal_AmpAve + checkmic_MicSamplingSignal_AmpAvePlusThreshold
                                        )
                                    {
                                        // Shares its error group with the silent range check but
                                        // uses a different third field, so the two range failures
                                        // stay distinguishable.
                                        NtdErrorCodeFR.SequenceError(46, 9, 1, 0, "Checkmic_MicAamplingSignal_AmpAve is out of range.");
                                        this.sequenceResult = ResultType.NG;
                                    }
                                }
                                Logger.WriteWithDateTime("Done CheckInspectionItems." + Environment.NewLine);
                            }
                            else
                            {
                                // Outside check mode only a lower limit applies to the signal; any
                                // average at or above AmpSoundmin passes.
                                if (amp_ave < Inspection_InterFace_CheckMic_AmpSoundmin)
                                {
                                    Logger.WriteWithDateTime("[NG] amp_ave is lower than the threshold. amp_ave = " + amp_ave + " threshold = " + Inspection_InterFace_CheckMic_AmpSoundmin + Environment.NewLine);
                                    this.sequenceResult = ResultType.NG;
                                    NtdErrorCodeFR.SequenceError(46, 3, 0, 0, "");
                                }
                            }
                        }
                        else
                        {
                            Logger.WriteWithDateTime("IF_MicSamplingSignal argument is illegal format. arg = " + res.responseArgument + Environment.NewLine);
                            this.sequenceResult = ResultType.Fail;
                        }
                    }
                }
                // Waits for SOUND_MICROPHONEProc to finish even when sampling failed, so
                // soundMicrophoneResult is final before it is read below.
                ownControl.EndInvoke(ar);
                // An NG or Fail from sampling takes precedence; only a still-Pass result is
                // replaced by the sound command's result.
                if (sequenceResult == ResultType.Pass)
                {
                    this.sequenceResult = soundMicrophoneResult;
                }
            }

            // IF_RemoteKeyTest
            bool isNeedToProcessREMOTE_KEY_OFFByIF_RemoteKeyTestIsNG = false;
            // The flag declared above lets a key-off be sent after an NG key test, because the
            // normal key-off block below runs only while the result is Pass.
            if (sequenceResult == ResultType.Pass)
            {
                if (sequenceResult == ResultType.Pass)
                {
                    // Turns the remote key on through comIRNOP before the device is asked to run
                    // its key test.
                    NtdDefine.CommunicationResult comRes = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.REMOTE_KEY_ON, "");
                    if (!comRes.totalResult)
                    {
                        this.sequenceResult = (comRes.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                        NtdErrorCodeFR.SequenceError(46, 4, 0, comRes.responseArgument, "RSC = " + comRes.RSC);
                    }
                }
                if (sequenceResult == ResultType.Pass)
                {
                    // Pauses 100 ms between the key command and the test command, the same wait
                    // the off sequence uses.
                    Logger.WriteWithDateTime("wait " + 100 + " msec." + Environment.NewLine); Thread.Sleep(100);
                }
                if (sequenceResult == ResultType.Pass)
                {
                    NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_RemoteKeyTest, "");
                    NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                    if (!res.totalResult)
                    {
                        this.sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                        NtdErrorCodeFR.SequenceError(46, 5, 0, res.responseArgument, "RSC = " + res.RSC);

                        // Only an NG status sets the flag; other communication failures leave the
                        // key without a recovery key-off.
                        if (res.RSC == NtdDefine.EnumResultStatusCode.NG)
                        {
                            isNeedToProcessREMOTE_KEY_OFFByIF_RemoteKeyTestIsNG = true;
                        }
                    }
                }
            }
            // Runs whatever sequenceResult is; if this key-off itself fails, its NG or Fail
            // replaces the earlier NG.
            if (isNeedToProcessREMOTE_KEY_OFFByIF_RemoteKeyTestIsNG)
            {
                NtdDefine.CommunicationResult comRes = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.REMOTE_KEY_OFF, "");
                if (!comRes.totalResult)
                {
                    this.sequenceResult = (comRes.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(46, 6, 0, comRes.responseArgument, "RSC = " + comRes.RSC);
                }
                else
                {
                    Logger.WriteWithDateTime("[OK] RemoteKey ON. isNeedToProcessREMOTE_KEY_OFFByIF_RemoteKeyTestIsNG" + Environment.NewLine);
                }
            }


            // Normal path after a passing key test: key off, wait, then test again expecting the
            // opposite answer.
            if (sequenceResult == ResultType.Pass)
            {
                if (sequenceResult == ResultType.Pass)
                {
                    NtdDefine.CommunicationResult comRes = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.REMOTE_KEY_OFF, "");
                    if (!comRes.totalResult)
                    {
                        this.sequenceResult = (comRes.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                        NtdErrorCodeFR.SequenceError(46, 6, 0, comRes.responseArgument, "RSC = " + comRes.RSC);
                    }
                    else
                    {
                        Logger.WriteWithDateTime("[OK] RemoteKey ON." + Environment.NewLine);
                    }
                }
                if (sequenceResult == ResultType.Pass)
                {
                    Logger.WriteWithDateTime("wait " + 100 + " msec." + Environment.NewLine); Thread.Sleep(100);
                }
                if (sequenceResult == ResultType.Pass)
                {
                    NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_RemoteKeyTest, "");
                    NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                    // Here an NG status is the expected outcome, because after key-off the test
                    // must no longer succeed. An OK reply becomes NG, and any other status becomes
                    // Fail.
                    if (res.RSC == NtdDefine.EnumResultStatusCode.NG)
                    {
                        Logger.WriteWithDateTime("[OK] RemoteKey OFF." + Environment.NewLine);
                    }
                    else
                    {
                        this.sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.OK) ? ResultType.NG : ResultType.Fail;
                        NtdErrorCodeFR.SequenceError(46, 7, 0, res.responseArgument, "RSC = " + res.RSC);
                    }
                }
            }

            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult,
                                                this.sequenceResult,
                                                resultText != "" ? resultText : "-"
                                                );

            // Returns false on every path; the outcome is carried by sequenceResult and the result
            // label.
            return false;
        }

        private delegate void SOUND_MICROPHONEDelegate();
        /// <summary>
        /// The sound command's result, written on the UI thread; Do takes it over after EndInvoke.
        /// </summary>
        private ResultType soundMicrophoneResult = ResultType.Pass;
        /// <summary>
        /// Runs on the UI thread through BeginInvoke while Do is still running on its own thread.
        /// </summary>
        private void SOUND_MICROPHONEProc()
        {
            // Reads sequenceResult only to decide whether to send; a failure is written to
            // soundMicrophoneResult, not sequenceResult, and Do merges it after EndInvoke.
            if (sequenceResult == ResultType.Pass)
            {
                NtdDefine.CommunicationResult comRes = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.SOUND_MICROPHONE_ON, "");
                if (!comRes.totalResult)
                {
                    this.soundMicrophoneResult = (comRes.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(46, 8, 0, comRes.responseArgument, "RSC = " + comRes.RSC);
                }
            }
        }

        /// <summary>
        /// Parses "amp,min,max" hex text. It requires at least one comma and exactly three fields;
        /// for example, "1A,5,3F" gives 26, 5 and 63, while "1A,5" or "1A,5,3F,0" returns false.
        /// </summary>
        private bool getArgumentsIF_MicSampling(string input, out int amp_ave, out int sampling_min, out int sampling_max)
        {
            // The out parameters must be assigned on every path, so an early failure returns all
            // three as 0.
            amp_ave = sampling_min = sampling_max = 0;
            bool success = true;
            if (success)
            {
                // Input without a comma fails before splitting; input with a comma still has to
                // produce exactly three fields below.
                if (input.IndexOf(",") < 0)
                {
                    success = false;
                }
            }
            string[] args = null;
            if (success)
            {
                args = input.Split(",".ToCharArray());
            }
            if (success)
            {
                if (args.Length != 3)
                {
                    success = false;
                }
            }
            int[] hex = new int[3];
            if (success)
            {
                // All three parses run even after one fails, so the outputs may be partly filled,
                // but the false return makes callers ignore them.
                if (!Int32.TryParse(args[0], System.Globalization.NumberStyles.HexNumber, null, out hex[0])) { success = false; }
                if (!Int32.TryParse(args[1], System.Globalization.NumberStyles.HexNumber, null, out hex[1])) { success = false; }
                if (!Int32.TryParse(args[2], System.Globalization.NumberStyles.HexNumber, null, out hex[2])) { success = false; }

                amp_ave = hex[0];
                sampling_min = hex[1];
                sampling_max = hex[2];
            }
            return success;
        }
    }
}
