namespace WeldaRa
{
    /// <summary>
    /// Result of one inspection step. The steps test "still running" under the names Doing, OK,
    /// Pass, Good and GOING, which the base Entry sets as Doing, so those names share one value; a
    /// step that passes keeps it. NtdSequenceResultManager totals the rest:
    /// - pass: Doing (and its names), Normal, TT_OK; not run by setting: Done, Skip; not reached: Other.
    /// - unit NG: NG, Fail, Violation_specification, END_NG, Error. Fail is a product NG in
    ///   CheckHeadphone/CheckStain and a station fault in CheckBattery/CheckMic/CheckDUTConnection;
    ///   the total counts it as NG either way, and the error code tells which.
    /// - station error: NA, Fault, ERROR, Catastrophic_failure, END_ERROR, Abort.
    /// </summary>
    public enum ResultType
    {
        Other,
        Doing,
        OK = Doing,
        Pass = Doing,
        Good = Doing,
        GOING = Doing,
        Normal,
        TT_OK,
        Done,
        Skip,
        NG,
        Fail,
        Violation_specification,
        END_NG,
        Error,
        NA,
        Fault,
        ERROR,
        Catastrophic_failure,
        END_ERROR,
        Abort,
    }
}
