using System;
using System.Collections.Generic;

namespace WeldaRa
{
    /// <summary>
    /// Keeps each step's result of one run and totals them (see ResultType for the classes).
    /// </summary>
    public class NtdSequenceResultManager
    {
        private Dictionary<Enum, ResultType> results;

        /// <summary>
        /// Set when the run must stop before its remaining steps.
        /// </summary>
        public bool IsStopSequence = false;

        public NtdSequenceResultManager(Dictionary<Enum, ResultType> sequenceDict)
        {
            results = sequenceDict;
        }

        public void setResult(Enum state, ResultType result)
        {
            results[state] = result;
        }

        /// <summary>
        /// A station error gives ERROR, else an NG gives NG, else a step not reached gives STOP,
        /// else OK. Before the end of a run (isBeforeEnd, for the log written to the unit) the
        /// steps not reached yet are not counted and a station error is reported as BESTEFFORT.
        /// </summary>
        public NtdDefine.TestResult sumTotalResult(bool isBeforeEnd)
        {
            bool isError = false;
            bool isNG = false;
            bool isNotReached = IsStopSequence;
            foreach (ResultType result in results.Values)
            {
                NtdDefine.TestResult stepResult = classify(result);
                isError |= stepResult == NtdDefine.TestResult.ERROR;
                isNG |= stepResult == NtdDefine.TestResult.NG;
                isNotReached |= stepResult == NtdDefine.TestResult.STOP;
            }
            if (isError)
            {
                return isBeforeEnd ? NtdDefine.TestResult.BESTEFFORT : NtdDefine.TestResult.ERROR;
            }
            if (isNG)
            {
                return NtdDefine.TestResult.NG;
            }
            if (isNotReached && !isBeforeEnd)
            {
                return NtdDefine.TestResult.STOP;
            }
            return NtdDefine.TestResult.OK;
        }

        /// <summary>
        /// How one step's result counts: OK (passed, or not run by setting), NG, ERROR (station
        /// error) or STOP (not reached).
        /// </summary>
        public static NtdDefine.TestResult classify(ResultType result)
        {
            switch (result)
            {
                case ResultType.Doing:
                case ResultType.Normal:
                case ResultType.TT_OK:
                case ResultType.Done:
                case ResultType.Skip:
                    return NtdDefine.TestResult.OK;
                case ResultType.Other:
                    return NtdDefine.TestResult.STOP;
                case ResultType.NG:
                case ResultType.Fail:
                case ResultType.Violation_specification:
                case ResultType.END_NG:
                case ResultType.Error:
                    return NtdDefine.TestResult.NG;
                default:
                    return NtdDefine.TestResult.ERROR;
            }
        }
    }
}
