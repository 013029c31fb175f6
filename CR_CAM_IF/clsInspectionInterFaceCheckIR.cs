/*
 * Runs an infrared interface inspection as a chain of optional stages. Each stage is gated by an
 * inspectProperty flag and by sequenceResult still being Good, so the first failure skips every
 * later stage, including the final reset of NOP mode. Commands go over two channels: comIRNOP
 * carries the NOP-mode, send, status and receive commands, and comFR carries the F2USB commands
 * that switch the unit into each test. In the communication, receive and power-down stages, one
 * F2USB command is queued through ownControl.BeginInvoke while Do pauses 100 ms and sends IR data;
 * EndInvoke then waits for that queued command before Do goes on. A failed command sets
 * sequenceResult to NG when the response status code is NG and to Error otherwise, and records an
 * error under code 47 with a stage and step number. Do writes the result label and always returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeldaRa;
using System.Threading;
using NtdDefine = WeldaRa.NtdDefine;
using NtdFR = WeldaRa.NtdFR;

namespace CR_CAM_IF
{
    /// <summary>
    /// IRテストのクラス
    /// </summary>
    public class clsInspectionInterFaceCheckIR : clsProcessCR_CAM_IF
    {
#region メンバ変数
        //----test setting
        public string Inspection_InterFace_CheckIR_CheckIRCom_SendDataStartHEX = "";
        /// <summary>
        /// With the start value above, gives the inclusive range of bytes sent in the IR
        /// communication stage. Every field here is hex text parsed with byte.Parse or int.Parse
        /// when its stage runs, so it must hold valid hex before Do is called.
        /// </summary>
        public string Inspection_InterFace_CheckIR_CheckIRCom_SendDataEndHEX = "";
        /// <summary>
        /// Bounds of the inclusive byte range that the IR_RECEIVE_DATA reply must equal exactly, in
        /// both length and content.
        /// </summary>
        public string Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataStartHEX = "";
        public string Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataEndHEX = "";
        /// <summary>
        /// Hex threshold for the remote IR test; the reported data length must be strictly above
        /// it.
        /// </summary>
        public string Inspection_InterFace_CheckIR_CheckIRRemote_ReceiveDataminHEX = "";
        /// <summary>
        /// Single hex byte that is repeated to fill the data sent in the receive test stage.
        /// </summary>
        public string Inspection_InterFace_CheckIR_CheckIRSoc_SendDataHEX = "";
        /// <summary>
        /// Hex count of bytes to send in that stage, so "0A" means 10 and "10" means 16.
        /// </summary>
        public string Inspection_InterFace_CheckIR_CheckIRSoc_SendDataNumHEX = "";
        /// <summary>
        /// Start of the inclusive byte range sent in the power-down stage; the next field is its
        /// end.
        /// </summary>
        public string Inspection_InterFace_CheckIR_CheckIRDown_SendDataStartHEX = "";
        public string Inspection_InterFace_CheckIR_CheckIRDown_SendDataEndHEX = "";
        //インスペクションインタフェースで通信設定を行う
        public WeldaRa.NtdCommunicateIRNOP comIRNOP;
#endregion

#region メンバ関数
        //----do
        public override bool Do()
        {
            //--digest log
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle,ErrorLocation) + Environment.NewLine);
            //---request
            if (sequenceResult == ResultType.Good &&
                inspectProperty.IsExecute_InspectionInterFaceCheckIR_IF_IrAccessTest)
            {
                //---set IR NOP mode
                if (sequenceResult == ResultType.Good)
                {
                    //通信設定にコマンドを送信
                    NtdDefine.CommunicationResult result = comIRNOP.SendCommandWithRetry( NtdDefine.EnumIRNOPCommand.SET_NOP_MODE, "02" );
                    // SendCommandWithRetry reports overall success in totalResult. RSC is only
                    // looked at to grade a failure: NG when the device answered NG, Error for any
                    // other status.
                    if (result.totalResult != true)
                    {
                        sequenceResult =
                            result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                            ResultType.NG : ResultType.Error;

                        // Every error in this sequence uses code 47. The next two numbers name the
                        // stage and step, here 0/0 for entering NOP mode, and the response
                        // argument is passed along for the log.
                        NtdErrorCodeFR.SequenceError
                            (47,
                            0,
                            0, result.responseArgument, "RSC = " + result.RSC);
                    }
                }

                //---set RD_IRCOM TEST_MODE = '1'
                if (sequenceResult == ResultType.Good)
                {
                    // Second setup step, sent over comFR with an empty argument; it runs only if
                    // NOP mode was set successfully.
                    NtdFR.F2USBCommand c_f2usb = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.SET_IR_TEST_EXECUTE, "");
                    NtdFR.CommunicationResultF2USB result = comFR.SendCommandWithRetry(c_f2usb);
                    if (result.totalResult != true)
                    {
                        sequenceResult =
                            result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                            ResultType.NG : ResultType.Error;

                        NtdErrorCodeFR.SequenceError(47, 
                            1, 
                            0, result.responseArgument, "RSC = " + result.RSC);
                    }
                }
            }

            //--- IF IRを受信できること
            if (sequenceResult == ResultType.Good && 
                inspectProperty.IsExecute_InspectionInterFaceCheckIR_IF_IrCommunication)
            {
                //---IrCommunication
                IF_IrCommunicationDelegate IfIrCommunicationDelegate = new IF_IrCommunicationDelegate(IF_IrCommunicationProc);
                // Queues IF_IrCommunicationProc on the thread that owns ownControl and returns at
                // once. Its FR command and the IR send below therefore overlap, and the EndInvoke
                // further down is what waits for it to finish.
                IAsyncResult asyncResult = ownControl.BeginInvoke(IfIrCommunicationDelegate, null);

                //---wait a little -- ウェイト1
                if (sequenceResult == ResultType.Good)
                {
                    //通信設定のスタート領域を空けておくためのウェイトを入れる
                    Logger.WriteWithDateTime("wait " + 100 + " msec." + Environment.NewLine);
                    // Fixed 100 ms pause before sending. It is skipped if sequenceResult is no
                    // longer Good, which the queued command can cause if it has already run and
                    // failed.
                    Thread.Sleep(100);
                }

                //---set send data
                List<byte> SendChar = new List<byte>();
                if (sequenceResult == ResultType.Good)
                {
                    // Both bounds are hex text, for example "30" and "39" give 0x30 and 0x39.
                    // byte.Parse throws on empty text or values above FF, and nothing here catches
                    // the exception.
                    byte d_startElement = byte.Parse(Inspection_InterFace_CheckIR_CheckIRCom_SendDataStartHEX, System.Globalization.NumberStyles.HexNumber);
                    byte d_endElement = byte.Parse(Inspection_InterFace_CheckIR_CheckIRCom_SendDataEndHEX, System.Globalization.NumberStyles.HexNumber);
                    // The counter is an int, not a byte, so an end value of FF ends the loop
                    // instead of wrapping to 00. Start 30 and end 39 give the ten bytes 0x30 to
                    // 0x39; a start above the end gives an empty list.
                    for (int curElement = d_startElement; curElement <= d_endElement; curElement++)
                    {
                        SendChar.Add((byte)curElement);
                    }
                }
                //---send send data
                if (sequenceResult == ResultType.Good)
                {
                    //通信設定にコマンドを送信
                    NtdDefine.CommunicationResult result = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.IR_SEND_DATA, SendChar.ToArray());
                    if (result.totalResult != true)
                    {
                        sequenceResult =
                            result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                            ResultType.NG : ResultType.Error;

                        // Step 2/1 is the send itself; step 2/0 belongs to the queued FR command.
                        NtdErrorCodeFR.SequenceError(47,
                            2,
                            1, result.responseArgument, "RSC = " + result.RSC);
                    }
                }

                //---to quit IrCommunication
                ownControl.EndInvoke(asyncResult);

                //--- try to obtain receive data
                if (sequenceResult == ResultType.Good)
                {
                    // Set only when a status reply reports pending received data; it decides below
                    // whether the stage is NG.
                    bool hasReceivedData = false;
                    // Polls IR_GET_STATUS at most three times, back to back with no delay, until
                    // the reported data length is above zero.
                    for(int retryCnt=0; retryCnt < 3; retryCnt++)
                    {
                        // After a failed status command the loop keeps counting, but this check
                        // skips the remaining attempts and leaves that failure's own result in
                        // place.
                        if (sequenceResult == ResultType.Good)
                        {
                            //通信設定にコマンドを送信
                            NtdDefine.CommunicationResult result = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.IR_GET_STATUS, "");
                            if (result.totalResult != true)
                            {
                                sequenceResult =
                                    result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                                    ResultType.NG : ResultType.Error;
                                NtdErrorCodeFR.SequenceError(47,
                                    2,
                                    2, result.responseArgument, "RSC = " + result.RSC);
                            }
                            else
                            {
                                int datalength;
                                NtdComUtil.IR_GET_STATUSSendingBusyState busy;
                                NtdComUtil.IR_GET_STATUSIsEnableIRNOPMode ISIRNOPMode;
                                NtdComUtil.IR_GET_STATUSIsExistIRNOPSession ISIRNOPSession;

                                // getArgumentsIR_GET_STATUS splits the reply into data length,
                                // busy state, NOP mode and session. Only a false return from it is
                                // treated as a malformed reply.
                                if (NtdComUtil.getArgumentsIR_GET_STATUS(result.responseArgument, out datalength,out busy,out ISIRNOPMode,out ISIRNOPSession))
                                {
                                    Logger.WriteWithDateTime("IR_GET_STATUS len = " + datalength + " busy = " + busy + " IRNOPMode = " + ISIRNOPMode + " IRNOPSession = " + ISIRNOPSession + Environment.NewLine);
                                    // Any positive length counts as received data; its content is
                                    // checked later through IR_RECEIVE_DATA.
                                    if (datalength > 0)
                                    {
                                        Logger.WriteWithDateTime("[OK] datalength is more than 0. datalength = " + datalength + Environment.NewLine);
                                        hasReceivedData = true;
                                        break;
                                    }
                                    else
                                    {
                                        // A length of zero or below just uses up one of the three
                                        // attempts.
                                        Logger.WriteWithDateTime("[NG] datalength is less than 0. datalength = " + datalength + Environment.NewLine);
                                    }
                                }
                                else
                                {
                                    // A malformed reply stops polling at once with Error. That
                                    // also keeps the NG check below from firing, since it needs
                                    // sequenceResult to still be Good.
                                    Logger.WriteWithDateTime("IR_GET_STATUS argument is illegal format. arg = " + result.responseArgument + Environment.NewLine);
                                    sequenceResult = ResultType.Error;
                                    break;
                                }
                            }
                        }
                    }
                    // Only a loop that ended still Good without data is NG; an Error from the
                    // loop keeps its own result and error code.
                    if (!hasReceivedData && sequenceResult == ResultType.Good)
                    {
                        sequenceResult = ResultType.NG;
                        NtdErrorCodeFR.SequenceError(47,
                            2,
                            3, 0, "Not found exist data");
                    }
                }
                //---receive receive data
                if (sequenceResult == ResultType.Good)
                {
                    //通信設定にコマンドを送信
                    NtdDefine.CommunicationResult result = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.IR_RECEIVE_DATA, "");
                    // Reads the received data. The reply argument is a string and is compared as
                    // ASCII bytes.
                    if (result.totalResult != true)
                    {
                        sequenceResult =
                            result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                            ResultType.NG : ResultType.Error;

                        NtdErrorCodeFR.SequenceError(47,
                            2,
                            4, result.responseArgument, "RSC = " + result.RSC);
                    }
                    else
                    {
                        Logger.WriteWithDateTime("IR_RECEIVE_DATA arg = " + result.responseArgument + Environment.NewLine);
                        bool IsMatch = true;
                        // Each character becomes one byte, so a reply of "0123456789" yields 0x30
                        // to 0x39. Characters outside ASCII become '?' (0x3F).
                        byte[] item = System.Text.Encoding.ASCII.GetBytes(result.responseArgument);
                        int itemIndex = 0;

                        // The expected reply is the inclusive range between these two hex bounds,
                        // parsed the same way as the send bounds.
                        byte receiveData_startElement = byte.Parse(Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataStartHEX, System.Globalization.NumberStyles.HexNumber);
                        // With bounds 30 and 39 the reply must be exactly 10 bytes long. Checking
                        // the length first also keeps item[itemIndex] below within the array.
                        byte receiveData_endElement = byte.Parse(Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataEndHEX, System.Globalization.NumberStyles.HexNumber);

                        //--- compare the length
                        if (item.Length != (receiveData_endElement - receiveData_startElement + 1))
                        {
                            IsMatch = false;
                        }
                        //---compare the content
                        if (IsMatch)
                        {
                            // Walks the expected values in step with itemIndex and stops at the
                            // first byte that differs.
                            for (int curElement = receiveData_startElement; curElement <= receiveData_endElement; curElement++)
                            {
                                if (item[itemIndex] != curElement)
                                {
                                    IsMatch = false;
                                }
                                if (!IsMatch)
                                {
                                    break;
                                }
                                itemIndex++;
                            }
                        }
                        if (IsMatch)
                        {
                            // X2 prints each bound as two upper-case hex digits for the log.
                            Logger.WriteWithDateTime("Match with " + string.Format("{0,0:X2}", receiveData_startElement) + " to " + string.Format("{0,0:X2}", receiveData_endElement) + Environment.NewLine);
                        }
                        else
                        {
                            // A wrong length or wrong content is graded NG, not Error, under step
                            // 2/5.
                            sequenceResult = ResultType.NG;
                            NtdErrorCodeFR.SequenceError(47,
                                2,
                                5, 0, "Do not match the data.");
                        }
                    }
                }

            }

            //--- IF IR→IRソケットが伝送できること
            if (sequenceResult == ResultType.Good && 
                inspectProperty.IsExecute_InspectionInterFaceCheckIR_IF_IrTx_RxTest)
            {
                //---set SocTEST_MODE = '1'
                if (sequenceResult == ResultType.Good)
                {
                    // Switches the FR side into the remote IR test. This command is sent directly
                    // rather than queued through BeginInvoke.
                    NtdFR.F2USBCommand c_f2usb = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.SET_REMOTE_IR_TEST_EXECUTE, "");
                    NtdFR.CommunicationResultF2USB result = comFR.SendCommandWithRetry(c_f2usb);
                    if (result.totalResult != true)
                    {
                        sequenceResult =
                            result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                            ResultType.NG : ResultType.Error;

                        NtdErrorCodeFR.SequenceError(47,
                            3,
                            1, result.responseArgument, "RSC = " + result.RSC);
                    }
                }

                //---wait a little
                if (sequenceResult == ResultType.Good)
                {
                    Logger.WriteWithDateTime("wait " + 100 + " msec." + Environment.NewLine);
                    // Gives the remote side 100 ms before the single status poll below; this stage
                    // does not retry the poll.
                    System.Threading.Thread.Sleep(100);
                }

                //---try to obtain receive data
                if (sequenceResult == ResultType.Good)
                {
                    //通信設定にコマンドを送信
                    NtdDefine.CommunicationResult result = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.IR_GET_STATUS, "");
                    if (result.totalResult != true)
                    {
                        sequenceResult =
                            result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                            ResultType.NG : ResultType.Error;
                        NtdErrorCodeFR.SequenceError(47,
                            3,
                            2, result.responseArgument, "RSC = " + result.RSC);
                    }
                    else
                    {
                        int datalength;
                        NtdComUtil.IR_GET_STATUSSendingBusyState busy;
                        NtdComUtil.IR_GET_STATUSIsEnableIRNOPMode ISIRNOPMode;
                        NtdComUtil.IR_GET_STATUSIsExistIRNOPSession ISIRNOPSession;

                        if (NtdComUtil.getArgumentsIR_GET_STATUS(result.responseArgument, out datalength, out busy, out ISIRNOPMode, out ISIRNOPSession))
                        {
                            Logger.WriteWithDateTime("IR_GET_STATUS len = " + datalength + " busy = " + busy + " IRNOPMode = " + ISIRNOPMode + " IRNOPSession = " + ISIRNOPSession + Environment.NewLine);

                            // The threshold is hex text, so "10" is 16. int.Parse throws on empty
                            // or non-hex text.
                            int thresh = int.Parse(Inspection_InterFace_CheckIR_CheckIRRemote_ReceiveDataminHEX, System.Globalization.NumberStyles.HexNumber);
                            // Passing needs a length strictly above the threshold: with a
                            // threshold of 16, a length of 16 is NG and 17 passes.
                            if (datalength <= thresh)
                            {
                                Logger.WriteWithDateTime("[NG] datalength is lower than the thresh. datalength = " + datalength + " thresh = " + thresh + Environment.NewLine);
                                sequenceResult = ResultType.NG;
                                NtdErrorCodeFR.SequenceError(47,
                                    3,
                                    3, 0, "Do not match the data.");
                            }
                        }
                        else
                        {
                            Logger.WriteWithDateTime("IR_GET_STATUS argument is illegal format. arg = " + result.responseArgument + Environment.NewLine);
                            // A malformed status reply ends the stage with Error.
                            sequenceResult = ResultType.Error;
                        }
                    }
                }
            }

            //--- IF IR→IR送信コマンドで送信するとで正常に受信ができる事
            if (sequenceResult == ResultType.Good &&
                inspectProperty.IsExecute_InspectionInterFaceCheckIR_IF_IrRxdReceiveTest)
            {
                //---IrRxdReceiveTest
                IF_IrRxdReceiveTestDelegate IfIrRxdReceiveTestDelegate = new IF_IrRxdReceiveTestDelegate(IF_IrRxdReceiveTestProc);
                // As in the communication stage, SET_IR_RXDATA_RECEIVE is queued on ownControl's
                // thread and overlaps the IR send below until EndInvoke.
                IAsyncResult asyncResult = ownControl.BeginInvoke(IfIrRxdReceiveTestDelegate, null);

                //---wait a little
                if (sequenceResult == ResultType.Good)
                {
                    Logger.WriteWithDateTime("wait " + 100 + " msec." + Environment.NewLine);
                    Thread.Sleep(100);
                }
                //---set IrRxdData
                byte d_SendData = byte.Parse(Inspection_InterFace_CheckIR_CheckIRSoc_SendDataHEX, System.Globalization.NumberStyles.HexNumber);
                // Both values are parsed even if sequenceResult is no longer Good. The count is
                // hex as well, so "0A" means 10 bytes.
                int d_SendDataNum = int.Parse(Inspection_InterFace_CheckIR_CheckIRSoc_SendDataNumHEX, System.Globalization.NumberStyles.HexNumber);
                // A count of zero gives an empty array. A count that parses as negative, such as
                // FFFFFFFF, makes the allocation throw.
                byte[] sendData = new byte[d_SendDataNum];
                if (sequenceResult == ResultType.Good)
                {
                    // Fills every position with the same byte; value 55 and count 0A give ten
                    // bytes of 0x55.
                    for (int i = 0; i < sendData.Length; i++)
                    {
                        sendData[i] = d_SendData;
                    }
                }
                //---send IrRxdData
                if (sequenceResult == ResultType.Good)
                {
                    //通信設定にコマンドを送信
                    NtdDefine.CommunicationResult result = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.IR_SEND_DATA, sendData);
                    if (result.totalResult != true)
                    {
                        sequenceResult =
                            result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                            ResultType.NG : ResultType.Error;
                        NtdErrorCodeFR.SequenceError(47,
                            4,
                            2, result.responseArgument, "RSC = " + result.RSC);
                    }
                }

                //---to quit IrRxdReceiveTest
                ownControl.EndInvoke(asyncResult);
            }

            //--- IF IRドライバのPowerダウンテストを行う場合
            if (sequenceResult == ResultType.Good &&
                inspectProperty.IsExecute_InspectionInterFaceCheckIR_IF_IrPowerDownTest)
            {
                //---IrPowerDownTest
                IF_IrPowerDownTestDelegate IfIrPowerDownTestDelegate = new IF_IrPowerDownTestDelegate(IF_IrPowerDownTestProc);
                // Queues SET_IR_POWER_DOWN the same way, so it overlaps the IR send below until
                // EndInvoke.
                IAsyncResult asyncResult = ownControl.BeginInvoke(IfIrPowerDownTestDelegate, null);

                //---wait a little
                if (sequenceResult == ResultType.Good)
                {
                    Logger.WriteWithDateTime("wait " + 100 + " msec." + Environment.NewLine);
                    Thread.Sleep(100);
                }

                //---set send data
                List<byte> SendChar = new List<byte>();
                if (sequenceResult == ResultType.Good)
                {
                    byte d_startElement = byte.Parse(Inspection_InterFace_CheckIR_CheckIRDown_SendDataStartHEX, System.Globalization.NumberStyles.HexNumber);
                    byte d_endElement = byte.Parse(Inspection_InterFace_CheckIR_CheckIRDown_SendDataEndHEX, System.Globalization.NumberStyles.HexNumber);
                    // Builds the same inclusive range as the communication stage, this time from
                    // the power-down bounds; the int counter avoids wrapping at FF.
                    for (int curElement = d_startElement; curElement <= d_endElement; curElement++)
                    {
                        SendChar.Add((byte)curElement);
                    }
                }

                //---send IrRxdData
                if (sequenceResult == ResultType.Good)
                {
                    //通信設定にコマンドを送信
                    NtdDefine.CommunicationResult result = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.IR_SEND_DATA, SendChar.ToArray());
                    // Step 5/2 is the send; step 5/1 belongs to the queued power-down command.
                    if (result.totalResult != true)
                    {
                        sequenceResult =
                            result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                            ResultType.NG : ResultType.Error;
                        NtdErrorCodeFR.SequenceError(47,
                            5,
                            2, result.responseArgument, "RSC = " + result.RSC);
                    }
                }

                //---to quit IrPowerDownTest
                ownControl.EndInvoke(asyncResult);
            }

            //--- IF IRドライバのPowerダウンテスト設定を戻す
            if (sequenceResult == ResultType.Good &&
                sequenceResult == ResultType.Good)
            {
                //通信設定にコマンドを送信
                NtdDefine.CommunicationResult result = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.RESET_NOP_MODE, "");
                // Leaves NOP mode. This runs whenever everything before it stayed Good, whichever
                // stages were selected, and is skipped after any earlier failure.
                if (result.totalResult != true)
                {
                    sequenceResult =
                        result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                        ResultType.NG : ResultType.Error;

                    NtdErrorCodeFR.SequenceError(47,
                        6,
                        0, result.responseArgument, "RSC = " + result.RSC);
                }
            }

            // Shows the final sequenceResult on lblResult through DelegateWriteText and
            // ownControl.
            NtdUtility.WriteResultToResultLabel(DelegateWriteText, ownControl, lblResult, sequenceResult, "-");
            // Returns false on every path; the outcome is carried only by sequenceResult.
            return false;
        }

        /// <summary>
        /// IR受信確認処理(別スレッド)
        /// </summary>
        private delegate void IF_IrCommunicationDelegate();

        /// <summary>
        /// IR受信確認処理の実施
        /// </summary>
        private void IF_IrCommunicationProc()
        {
            // Runs on ownControl's thread after BeginInvoke from Do. It writes the same
            // sequenceResult that Do reads, and Do can rely on its outcome only after EndInvoke
            // has returned.
            if (sequenceResult == ResultType.Good)
            {
                NtdFR.F2USBCommand c_f2usb = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.SET_IR_RXDATA_ST_RE_SEND, "");
                NtdFR.CommunicationResultF2USB result = comFR.SendCommandWithRetry(c_f2usb);
                if (result.totalResult != true)
                {
                    sequenceResult =
                        result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                        ResultType.NG : ResultType.Error;

                    // Code 47/2/0 marks a failure of this queued command, kept apart from the send
                    // step 47/2/1.
                    NtdErrorCodeFR.SequenceError(47,
                        2,
                        0, result.responseArgument, "RSC = " + result.RSC);
                }
            }
        }

        /// <summary>
        /// IR→IR送信コマンドで送信すると正常に受信ができる事の確認処理(別スレッド)
        /// </summary>
        private delegate void IF_IrRxdReceiveTestDelegate();

        /// <summary>
        /// IR→IR送信コマンドで送信すると正常に受信ができる事の確認処理の実施
        /// </summary>
        private void IF_IrRxdReceiveTestProc()
        {
            if (sequenceResult == ResultType.Good)
            {
                // Queued by the receive test stage; a failure here is recorded as 47/4/1, beside
                // the send step 47/4/2.
                NtdFR.F2USBCommand c_f2usb = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.SET_IR_RXDATA_RECEIVE, "");
                NtdFR.CommunicationResultF2USB result = comFR.SendCommandWithRetry(c_f2usb);
                if (result.totalResult != true)
                {
                    sequenceResult =
                        result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                        ResultType.NG : ResultType.Error;
                    NtdErrorCodeFR.SequenceError(47,
                        4,
                        1, result.responseArgument, "RSC = " + result.RSC);
                }
            }
        }

        /// <summary>
        /// IRドライバのPowerダウンテスト確認処理(別スレッド)
        /// </summary>
        private delegate void IF_IrPowerDownTestDelegate();

        /// <summary>
        /// IRドライバのPowerダウンテスト確認処理の実施
        /// </summary>
        private void IF_IrPowerDownTestProc()
        {
            if (sequenceResult == ResultType.Good)
            {
                // Queued by the power-down stage; its failure code 47/5/1 pairs with the send step
                // 47/5/2.
                NtdFR.F2USBCommand c_f2usb = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.SET_IR_POWER_DOWN, "");
                NtdFR.CommunicationResultF2USB result = comFR.SendCommandWithRetry(c_f2usb);
                if (result.totalResult != true)
                {
                    sequenceResult =
                        result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                        ResultType.NG : ResultType.Error;

                    NtdErrorCodeFR.SequenceError(47,
                        5,
                        1, result.responseArgument, "RSC = " + result.RSC);
                }
            }
        }
#endregion
    }
}
