/*
 * Runs two device steps in order over comFR: it sends a sound-volume-max command, then a
 * wait-for-headphone-jack command. Each step runs only while sequenceResult is still Doing, so a
 * failed first step or a Done set by Entry skips the second. During each command an image dialog
 * is shown and ownControl is disabled, and both changes go through ownControl.Invoke. At the end
 * the result is written to lblResult.
 */
using System;
using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
    public class clsInspectionInterFaceWaitHandling : clsProcessCR_CAM_IF
    {
        public override bool Do()
        {
            //*********************
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + Environment.NewLine);
            //*********************
            ChangeParentWindowStateAtMainThreadDelegate changeParentWindowStateDelegate = new ChangeParentWindowStateAtMainThreadDelegate(this.changeParentWindowStateAtMainThread);
            //音量最大
            if (sequenceResult == ResultType.Doing)
            {
                FormSimpleImageDialog dialog = new FormSimpleImageDialog();
                dialog.setTitle("Wating Sound volume max");
                dialog.setImage(CR_CAM_IF.Properties.Resources.SoundVolumeUp);
                // Passing false disables ownControl and shows the dialog owned by it, so the
                // operator cannot act on the main window while the command runs.
                ownControl.Invoke(changeParentWindowStateDelegate, new Object[] { false, dialog });

                NtdFR.F2USBCommand command = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.SYSTEM__SOUND_VOLUME_MAX__COMMAND, "");
                // The loop wait, callback timeout, receive wait and retry limit all come from
                // inspectProperty fields that belong to this volume step only.
                NtdFR.CommunicationResultF2USB resultCommunication = comFR.SendCommandWithRetry(command,
                   inspectProperty.CommandLoopWait_IF_SoundVolumeMax, inspectProperty.CallBackTimeoutFor_IF_SoundVolumeMax, inspectProperty.WaitReceivedFromCtr_IF_SoundVolumeMax, inspectProperty.CommandRetryLimit_IF_SoundVolumeMax);
                if (!resultCommunication.totalResult)
                {
                    // A PROCESS__FAILED__RETRY status code becomes Violation_specification, and
                    // any other failing status becomes Catastrophic_failure.
                    sequenceResult = (resultCommunication.RSC == NtdDefine.EnumResultStatusCode.PROCESS__FAILED__RETRY) ? ResultType.Violation_specification : ResultType.Catastrophic_failure;
                    NtdErrorCodeFR.SequenceError(43, 0, 0, resultCommunication.responseArgument, "RSC = " + resultCommunication.RSC);
                }

                // Runs whether or not the command succeeded, so the window is re-enabled and the
                // dialog closed either way.
                ownControl.Invoke(changeParentWindowStateDelegate, new Object[] { true, dialog });
            }

            //ジャック挿入待ち
            if (sequenceResult == ResultType.Doing)
            {
                FormSimpleImageDialog dialog = new FormSimpleImageDialog();
                dialog.setTitle("Wating Headphone Jack Insert");
                dialog.setImage(CR_CAM_IF.Properties.Resources.InsertHeadphoneJack);
                ownControl.Invoke(changeParentWindowStateDelegate, new Object[] { false, dialog });

                NtdFR.F2USBCommand command = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.SYSTEM__WAIT_JACK_INSERT__COMMAND, "");
                NtdFR.CommunicationResultF2USB resultCommunication = comFR.SendCommandWithRetry(command,
                   inspectProperty.CommandLoopWait_IF_WaitJackInsert, inspectProperty.CallBackTimeoutFor_IF_WaitJackInsert, inspectProperty.WaitReceivedFromCtr_IF_WaitJackInsert, inspectProperty.CommandRetryLimit_IF_WaitJackInsert);
                if (!resultCommunication.totalResult)
                {
                    sequenceResult = (resultCommunication.RSC == NtdDefine.EnumResultStatusCode.PROCESS__FAILED__RETRY) ? ResultType.Violation_specification : ResultType.Catastrophic_failure;
                    // Same status mapping as the volume step, but the second argument is 1 instead
                    // of 0, which keeps this step's error apart from the first.
                    NtdErrorCodeFR.SequenceError(43, 1, 0, resultCommunication.responseArgument, "RSC = " + resultCommunication.RSC);
                }

                ownControl.Invoke(changeParentWindowStateDelegate, new Object[] { true, dialog });
            }

            // If both steps succeeded, sequenceResult is still Doing when it is written here.
            NtdUtility.WriteResultToResultLabel(DelegateWriteText, ownControl, lblResult, sequenceResult, "-");

            return false;
        }
        /// <summary>
        /// With true it re-enables ownControl and closes the dialog; with false it disables
        /// ownControl and shows the dialog modelessly on top of it.
        /// </summary>
        private void changeParentWindowStateAtMainThread(bool enable, FormSimpleImageDialog dialog)
        {
            ownControl.Enabled = enable;

            if (enable)
            {
                dialog.Close();
            }
            else
            {
                dialog.BringToFront();
                dialog.Show(ownControl);
            }
        }
        private delegate void ChangeParentWindowStateAtMainThreadDelegate(bool enable, FormSimpleImageDialog dialog);
    }
}
