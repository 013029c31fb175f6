/*
 * Checks how NtdSequenceResultManager folds one result per step into the total of a run, using a
 * three-step manager keyed by a private enum. Each assertion fixes a mix of step results and the
 * total that sumTotalResult must give, with and without its flag.
 */
using System;
using System.Collections.Generic;
using WeldaRa;
using Xunit;

namespace CR_CAM_IF.Tests
{
    public class ResultTotalsTests
    {
        private enum Step { A, B, C }

        /// <summary>
        /// Keys are boxed Step values, so setResult must be called with the same enum members.
        /// </summary>
        private static NtdSequenceResultManager Manager(ResultType a, ResultType b, ResultType c)
        {
            return new NtdSequenceResultManager(new Dictionary<Enum, ResultType> { { Step.A, a }, { Step.B, b }, { Step.C, c } });
        }

        [Fact]
        public void ARunIsOkOnlyWhenEveryStepPassedOrWasSkipped()
        {
            Assert.Equal(NtdDefine.TestResult.INSPECTION_OK, Manager(ResultType.Pass, ResultType.Done, ResultType.Normal).sumTotalResult(false));
            Assert.Equal(NtdDefine.TestResult.INSPECTION_NG, Manager(ResultType.Good, ResultType.Fail, ResultType.Skip).sumTotalResult(false));
            Assert.Equal(NtdDefine.TestResult.ERROR, Manager(ResultType.NG, ResultType.Abort, ResultType.OK).sumTotalResult(false));
        }

        [Fact]
        public void StepsNotReachedMakeAStopAtTheEndButNotBeforeIt()
        {
            // Two steps are left at Other; the flag decides whether that totals STOP or OK.
            NtdSequenceResultManager manager = Manager(ResultType.OK, ResultType.Other, ResultType.Other);
            Assert.Equal(NtdDefine.TestResult.STOP, manager.sumTotalResult(false));
            Assert.Equal(NtdDefine.TestResult.OK, manager.sumTotalResult(true));
            // Changing one step to a catastrophic failure moves the flagged total from OK to
            // BESTEFFORT.
            manager.setResult(Step.B, ResultType.Catastrophic_failure);
            Assert.Equal(NtdDefine.TestResult.BESTEFFORT, manager.sumTotalResult(true));
        }
    }
}
