/*
 * Runs one headphone check step for the R or L side, chosen by interFaceCheckHeadphoneType. Do
 * first closes the matching USB device through comFR, then asks comIRNOP for a SOUND_HEADPHONE
 * reading. It parses two hex amplitudes from the reply and judges them against the limit fields
 * here or, in check mode, against values loaded from a reference registry file. The close and the
 * reading run only while sequenceResult is still Pass. If the close succeeded, the matching INIT
 * command is sent at the end whatever the reading gave. Each failed command becomes Fail for an
 * INSPECT status code and Fault otherwise.
 */
using WeldaRa;
using static WeldaRa.NtdFR;

namespace CR_CAM_IF
{
    /// <summary>
    /// Do reads and updates sequenceResult, so its value on entry matters: anything other than Pass
    /// skips every device command and only writes the result label.
    /// </summary>
    public class clsInspectionInterFaceCheckHeadphone : clsProcessCR_CAM_IF
    {
        // 外部設定（Program.Design.cs）.

        public Define.InterFaceCheckHeadphoneType interFaceCheckHeadphoneType;

        /// <summary>
        /// Used only for the SOUND_HEADPHONE request; the USB close and init commands go through
        /// comFR instead.
        /// </summary>
        public WeldaRa.NtdCommunicateIRNOP comIRNOP;

        // 検査初期設定ファイルの閾値(Key : 検査初期設定ファイルの設定名称).

        public int Inspection_InterFace_CheckHeadphoneR_AmpRmin;

        /// <summary>
        /// With AmpRmin above, forms the normal-mode limits for the R side: amp_r must be at least
        /// AmpRmin and amp_l at most this value. Equal values pass because the tests are strict,
        /// and neither limit is used in check mode.
        /// </summary>
        public int Inspection_InterFace_CheckHeadphoneR_AmpLmax;

        /// <summary>
        /// Normal-mode limits for the L side, the reverse of the R side: amp_r must not exceed this
        /// value.
        /// </summary>
        public int Inspection_InterFace_CheckHeadphoneL_AmpRmax;

        /// <summary>
        /// The L side's amp_l must be at least this value, and equal passes.
        /// </summary>
        public int Inspection_InterFace_CheckHeadphoneL_AmpLmin;

        /// <summary>
        /// Returns false on every path, so the step's outcome is carried only by sequenceResult,
        /// the logged error codes and the result label.
        /// </summary>
        public override bool Do()
        {
            // The sequence title is logged first so later lines of this step can be traced to it.
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + System.Environment.NewLine);
            string detailResult = "";
            // Set only when the device close succeeded, so the INIT at the end is sent only for a
            // device this call actually closed.
            bool failsafe_NPInit = false;

            if (interFaceCheckHeadphoneType == Define.InterFaceCheckHeadphoneType.R)
            {
                // FailSafe NP_INIT.
                if (sequenceResult == ResultType.Pass)
                {
                    // The R side closes the F2USB device; the L side below uses S2USB for the same
                    // step.
                    F2USBCommand command = new F2USBCommand(NtdDefine.EnumFRCommand.F2USB_DEVICE_CLOSE, "");
                    CommunicationResultF2USB cr = comFR.SendCommandWithRetry(command);
                    if (!cr.totalResult)
                    {
                        // An INSPECT status code becomes Fail and any other failing code becomes
                        // Fault; every command in this method uses the same mapping.
                        if (cr.RSC == NtdDefine.EnumResultStatusCode.INSPECT) 
                        {
                            sequenceResult = ResultType.Fail;
                        }
                        else
                        {
                            sequenceResult = ResultType.Fault;
                        }
                        // The second argument 0 marks the close step. This method uses 1 for the
                        // reading, 2 and 3 for the normal-mode limits, 4 for the reopen, and 5 and
                        // 6 for the check-mode ranges.
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneR, 0, 0, cr.responseArgument, "RSC = " + cr.RSC);
                    }
                    else
                    {
                        failsafe_NPInit = true;
                    }
                }
            }
            else if (interFaceCheckHeadphoneType == Define.InterFaceCheckHeadphoneType.L)
            {
                // FailSafe NP_INIT.
                if (sequenceResult == ResultType.Pass)
                {
                    // The L side closes the S2USB device, with the same Fail/Fault mapping and
                    // step code 0.
                    F2USBCommand command = new F2USBCommand(NtdDefine.EnumFRCommand.S2USB_DEVICE_CLOSE, "");
                    CommunicationResultF2USB cr = comFR.SendCommandWithRetry(command);
                    if (!cr.totalResult)
                    {
                        if (cr.RSC == NtdDefine.EnumResultStatusCode.INSPECT)
                        {
                            sequenceResult = ResultType.Fail;
                        }
                        else
                        {
                            sequenceResult = ResultType.Fault;
                        }
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneL, 0, 0, cr.responseArgument, "RSC = " + cr.RSC);
                    }
                    else
                    {
                        failsafe_NPInit = true;
                    }
                }
            }

            // IRNOP.
            if (sequenceResult == ResultType.Pass)
            {
                // Skipped when the close failed, because sequenceResult is then no longer Pass;
                // failsafe_NPInit also stays false, so no further command is sent.
                NtdDefine.CommunicationResult cr = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.SOUND_HEADPHONE, "");
                if (!cr.totalResult)
                {
                    if (cr.RSC == NtdDefine.EnumResultStatusCode.INSPECT)
                    {
                        sequenceResult = ResultType.Fail;
                    }
                    else
                    {
                        sequenceResult = ResultType.Fault;
                    }
                    // The error is logged under the side's own sequence number; the Fail or Fault
                    // set above applies either way.
                    if (interFaceCheckHeadphoneType == Define.InterFaceCheckHeadphoneType.R)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneR, 1, 0, cr.responseArgument, "RSC = " + cr.RSC);
                    }
                    else if (interFaceCheckHeadphoneType == Define.InterFaceCheckHeadphoneType.L)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneL, 1, 0, cr.responseArgument, "RSC = " + cr.RSC);
                    }
                }
                else
                {
                    // The reply holds two hex fields joined by '#', amp_l first and then amp_r;
                    // for example "1A#0F" gives amp_l = 26 and amp_r = 15.
                    bool isArgumentParsable = true;
                    // 電流値は#区切りで返るため、先に確認しておく.
                    if (isArgumentParsable && cr.responseArgument.IndexOf("#") < 0)
                    {
                        isArgumentParsable = false;
                    }
                    // The split runs only when a '#' is present, and then Split yields at least
                    // two items, so argumentArray[1] is always in range. Any items after the
                    // second are ignored.
                    string[] argumentArray = null;
                    if (isArgumentParsable)
                    {
                        argumentArray = cr.responseArgument.Split("#".ToCharArray());
                    }
                    int ampRValue = 0, ampLValue = 0;
                    if (isArgumentParsable)
                    {
                        // Index 0 is L and index 1 is R. An empty field, as in "#0F", fails
                        // TryParse and turns the whole reply into a Fault.
                        if (!int.TryParse(argumentArray[0], System.Globalization.NumberStyles.HexNumber, null, out ampLValue))
                        {
                            isArgumentParsable = false;
                        }
                        // Both parses run even if the first failed. A failed parse leaves its
                        // value at 0, but that value is never judged because isArgumentParsable is
                        // then false.
                        if (!int.TryParse(argumentArray[1], System.Globalization.NumberStyles.HexNumber, null, out ampRValue))
                        {
                            isArgumentParsable = false;
                        }
                    }

                    // 検査値確認.
                    if (isArgumentParsable)
                    {
                        // amp_r is logged before amp_l, the reverse of the reply's field order.
                        Logger.WriteWithDateTime("SOUND_HEADPHONE amp_r = " + ampRValue + 
                            " amp_l = " + ampLValue + System.Environment.NewLine);
                        // The values go into the summary CSV and the registry before they are
                        // judged, so they are kept even when the step then fails.
                        if (interFaceCheckHeadphoneType == Define.InterFaceCheckHeadphoneType.R)
                        {
                            //entity検査結果格納
                            SummaryCsv.Header["CheckHeadPhone R AmpR"] = ampRValue.ToString();
                            SummaryCsv.Header["CheckHeadPhone R AmpL"] = ampLValue.ToString();
                            // The check-mode branch reads these registry values back, so the set
                            // must come before it.
                            Program.clsMng.registry.CheckHeadphoneR_AmpR.set(ampRValue);
                            Program.clsMng.registry.CheckHeadphoneR_AmpL.set(ampLValue);
                            // Check mode compares against a reference registry instead of the
                            // fixed limits in the fields.
                            if (inspectProperty.isCheckMode)
                            {
                                //current値がROM正常時の値と同じであるか確認する.
                                SettingRegistryCR_CAM_IF referenceRegistry = null;
                                // The reference registry is loaded from file again on every call
                                // that takes this branch.
                                Program.clsMng.LoadRegistry(inspectProperty.referenceRegistryFilePath, out referenceRegistry);
                                double romCheckHeadphoneR_AmpR = (double)referenceRegistry.CheckHeadphoneR_AmpR.get();
                                double romCheckHeadphoneR_AmpL = (double)referenceRegistry.CheckHeadphoneR_AmpL.get();
                                Logger.WriteWithDateTime("Check Headphone R Amp R = " + romCheckHeadphoneR_AmpR + System.Environment.NewLine);
                                Logger.WriteWithDateTime("Check Headphone R Amp L = " + romCheckHeadphoneR_AmpL + System.Environment.NewLine);
                                // Both offsets are added to the reference, so the allowed range is
                                // reference + Minus through reference + Plus. For example,
                                // reference 100 with Minus -10 and Plus 15 accepts 90 through 115.
                                double checkModeThreshold_CheckHeadphoneR_AmpR_Minus = (double)Program.clsMng.parameter.CheckModeThreshold_CheckHeadphoneR_AmpR_Minus.get();
                                double checkModeThreshold_CheckHeadphoneR_AmpR_Plus = (double)Program.clsMng.parameter.CheckModeThreshold_CheckHeadphoneR_AmpR_Plus.get();
                                double checkModeThreshold_CheckHeadphoneR_AmpL_Minus = (double)Program.clsMng.parameter.CheckModeThreshold_CheckHeadphoneR_AmpL_Minus.get();
                                double checkModeThreshold_CheckHeadphoneR_AmpL_Plus = (double)Program.clsMng.parameter.CheckModeThreshold_CheckHeadphoneR_AmpL_Plus.get();
                                double checkHeadphoneR_AmpR = (double)Program.clsMng.registry.CheckHeadphoneR_AmpR.get();
                                double checkHeadphoneR_AmpL = (double)Program.clsMng.registry.CheckHeadphoneR_AmpL.get();
                                // A reference still at UNDEFINE_VALUE skips that channel's check,
                                // so that channel cannot fail in check mode.
                                if (romCheckHeadphoneR_AmpR != SettingRegistryCR_CAM_IF.UNDEFINE_VALUE)
                                {
                                    // The range is inclusive: a value equal to either end passes.
                                    if (checkHeadphoneR_AmpR < romCheckHeadphoneR_AmpR + checkModeThreshold_CheckHeadphoneR_AmpR_Minus
                                        || checkHeadphoneR_AmpR > romCheckHeadphoneR_AmpR + checkModeThreshold_CheckHeadphoneR_AmpR_Plus)
                                    {
                                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneR, 5, 0, 0, "CheckHeadphoneR_AmpR is out of range.");
                                        sequenceResult = ResultType.Fail;
                                    }
                                }
                                if (romCheckHeadphoneR_AmpL != SettingRegistryCR_CAM_IF.UNDEFINE_VALUE)
                                {
                                    if (checkHeadphoneR_AmpL < romCheckHeadphoneR_AmpL + checkModeThreshold_CheckHeadphoneR_AmpL_Minus
                                        || checkHeadphoneR_AmpL > romCheckHeadphoneR_AmpL + checkModeThreshold_CheckHeadphoneR_AmpL_Plus)
                                    {
                                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneR, 6, 0, 0, "CheckHeadphoneR_AmpL is out of range.");
                                        sequenceResult = ResultType.Fail;
                                    }
                                }
                                Logger.WriteWithDateTime("Done CheckInspectionItems." + System.Environment.NewLine);
                            }
                            else
                            {
                                // The two limits are tested independently, so one reading can
                                // record both codes 2 and 3.
                                if (ampRValue < Inspection_InterFace_CheckHeadphoneR_AmpRmin)
                                {
                                    Logger.WriteWithDateTime("[NG] amp_r is lower than the threshold. amp_r = " + ampRValue +
                                    " threshold = " + Inspection_InterFace_CheckHeadphoneR_AmpRmin + System.Environment.NewLine);
                                    sequenceResult = ResultType.Fail;
                                    NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneR, 2, 0, 0, "");
                                }

                                // The comparison is strict, so amp_l equal to AmpLmax passes.
                                if (ampLValue > Inspection_InterFace_CheckHeadphoneR_AmpLmax)
                                {
                                    Logger.WriteWithDateTime("[NG] amp_l is higher than the threshold. amp_l = " + ampLValue +
                                    " threshold = " + Inspection_InterFace_CheckHeadphoneR_AmpLmax + System.Environment.NewLine);
                                    sequenceResult = ResultType.Fail;
                                    NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneR, 3, 0, 0, "");
                                }
                            }
                        }
                        else if (interFaceCheckHeadphoneType == Define.InterFaceCheckHeadphoneType.L)
                        {
                            //entity検査結果格納
                            SummaryCsv.Header["CheckHeadPhone L AmpR"] = ampRValue.ToString();
                            // The L side follows the same flow as R, using the L registry keys and
                            // check-mode parameters.
                            SummaryCsv.Header["CheckHeadPhone L AmpL"] = ampLValue.ToString();
                            Program.clsMng.registry.CheckHeadphoneL_AmpR.set(ampRValue);
                            Program.clsMng.registry.CheckHeadphoneL_AmpL.set(ampLValue);
                            if (inspectProperty.isCheckMode)
                            {
                                //current値がROM正常時の値と同じであるか確認する.
                                SettingRegistryCR_CAM_IF referenceRegistry = null;
                                Program.clsMng.LoadRegistry(inspectProperty.referenceRegistryFilePath, out referenceRegistry);
                                double romCheckHeadphoneL_AmpR = (double)referenceRegistry.CheckHeadphoneL_AmpR.get();
                                double romCheckHeadphoneL_AmpL = (double)referenceRegistry.CheckHeadphoneL_AmpL.get();
                                Logger.WriteWithDateTime("Check Headphone L Amp R = " + romCheckHeadphoneL_AmpR + System.Environment.NewLine);
                                Logger.WriteWithDateTime("Check Headphone L Amp L = " + romCheckHeadphoneL_AmpL + System.Environment.NewLine);
                                double checkModeThreshold_CheckHeadphoneL_AmpR_Minus = (double)Program.clsMng.parameter.CheckModeThreshold_CheckHeadphoneL_AmpR_Minus.get();
                                double checkModeThreshold_CheckHeadphoneL_AmpR_Plus = (double)Program.clsMng.parameter.CheckModeThreshold_CheckHeadphoneL_AmpR_Plus.get();
                                double checkModeThreshold_CheckHeadphoneL_AmpL_Minus = (double)Program.clsMng.parameter.CheckModeThreshold_CheckHeadphoneL_AmpL_Minus.get();
                                double checkModeThreshold_CheckHeadphoneL_AmpL_Plus = (double)Program.clsMng.parameter.CheckModeThreshold_CheckHeadphoneL_AmpL_Plus.get();
                                double checkHeadphoneL_AmpR = (double)Program.clsMng.registry.CheckHeadphoneL_AmpR.get();
                                double checkHeadphoneL_AmpL = (double)Program.clsMng.registry.CheckHeadphoneL_AmpL.get();
                                if (romCheckHeadphoneL_AmpR != SettingRegistryCR_CAM_IF.UNDEFINE_VALUE)
                                {
                                    if (checkHeadphoneL_AmpR < romCheckHeadphoneL_AmpR + checkModeThreshold_CheckHeadphoneL_AmpR_Minus
                                        || checkHeadphoneL_AmpR > romCheckHeadphoneL_AmpR + checkModeThreshold_CheckHeadphoneL_AmpR_Plus)
                                    {
                                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneL, 5, 0, 0, "CheckHeadphoneL_AmpR is out of range.");
                                        sequenceResult = ResultType.Fail;
                                    }
                                }
                                if (romCheckHeadphoneL_AmpL != SettingRegistryCR_CAM_IF.UNDEFINE_VALUE)
                                {
                                    if (checkHeadphoneL_AmpL < romCheckHeadphoneL_AmpL + checkModeThreshold_CheckHeadphoneL_AmpL_Minus
                                        || checkHeadphoneL_AmpL > romCheckHeadphoneL_AmpL + checkModeThreshold_CheckHeadphoneL_AmpL_Plus)
                                    {
                                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneL, 6, 0, 0, "CheckHeadphoneL_AmpL is out of range.");
                                        sequenceResult = ResultType.Fail;
                                    }
                                }
                                Logger.WriteWithDateTime("Done CheckInspectionItems." + System.Environment.NewLine);
                            }
                            else
                            {
                                // For the L side the normal-mode directions are reversed: amp_r
                                // has a maximum and amp_l a minimum.
                                if (ampRValue > Inspection_InterFace_CheckHeadphoneL_AmpRmax)
                                {
                                    Logger.WriteWithDateTime("[NG] amp_r is higher than the threshold. amp_r = " + ampRValue +
                                    " threshold = " + Inspection_InterFace_CheckHeadphoneL_AmpRmax + System.Environment.NewLine);
                                    sequenceResult = ResultType.Fail;
                                    NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneL, 2, 0, 0, "");
                                }
                                if (ampLValue < Inspection_InterFace_CheckHeadphoneL_AmpLmin)
                                {
                                    Logger.WriteWithDateTime("[NG] amp_l is lower than the threshold. amp_l = " + ampLValue +
                                    " threshold = " + Inspection_InterFace_CheckHeadphoneL_AmpLmin + System.Environment.NewLine);
                                    sequenceResult = ResultType.Fail;
                                    NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneL, 3, 0, 0, "");
                                }
                            }
                        }

                        // Shown on the result label as "amp_l : amp_r", even when a limit failed;
                        // for example 26 and 15 give "26 : 15".
                        detailResult = detailResult + ampLValue.ToString() + " : " + ampRValue.ToString();
                    }
                    else
                    {
                        // A malformed reply sets Fault without a SequenceError entry, so only this
                        // log line records the raw argument.
                        Logger.WriteWithDateTime("SOUND_HEADPHONE argument is illegal format. arg = " + cr.responseArgument + System.Environment.NewLine);
                        sequenceResult = ResultType.Fault;
                    }
                }
            }

            // FailSafe NP_INIT Undo.
            if (interFaceCheckHeadphoneType == Define.InterFaceCheckHeadphoneType.R)
            {
                // Runs whatever the reading's outcome, since it depends only on the earlier close
                // having succeeded, so a failed reading does not leave the device closed.
                if (failsafe_NPInit)
                {
                    // INIT reverses the F2USB close done at the start.
                    F2USBCommand command = new F2USBCommand(NtdDefine.EnumFRCommand.F2USB_DEVICE_INIT, "");
                    CommunicationResultF2USB cr = comFR.SendCommandWithRetry(command);
                    if (!cr.totalResult)
                    {
                        if (cr.RSC == NtdDefine.EnumResultStatusCode.INSPECT)
                        {
                            sequenceResult = ResultType.Fail;
                        }
                        else
                        {
                            sequenceResult = ResultType.Fault;
                        }
                        // A failed reopen overwrites the result so far, for example turning an
                        // earlier Fail into Fault, or a Pass into Fail.
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneR, 4, 0, cr.responseArgument, "");
                    }
                }
            }
            else if (interFaceCheckHeadphoneType == Define.InterFaceCheckHeadphoneType.L)
            {
                // The L side reopens the S2USB device it closed earlier.
                if (failsafe_NPInit)
                {
                    F2USBCommand command = new F2USBCommand(NtdDefine.EnumFRCommand.S2USB_DEVICE_INIT, "");
                    CommunicationResultF2USB cr = comFR.SendCommandWithRetry(command);
                    if (!cr.totalResult)
                    {
                        if (cr.RSC == NtdDefine.EnumResultStatusCode.INSPECT)
                        {
                            sequenceResult = ResultType.Fail;
                        }
                        else
                        {
                            sequenceResult = ResultType.Fault;
                        }
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_InterFace_CheckHeadphoneL, 4, 0, cr.responseArgument, "");
                    }
                }
            }

            // When no reading was parsed, detailResult is still empty and the label shows "-".
            NtdUtility.WriteResultToResultLabel(DelegateWriteText, ownControl, lblResult, sequenceResult, detailResult != "" ? detailResult : "-");

            return false;
        }

    }
}
