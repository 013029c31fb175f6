namespace WeldaRa
{
    /// <summary>
    /// The per-unit measurement record. It is written after the registry step and read back in
    /// check mode as the reference for the same unit.
    /// </summary>
    public class SettingRegistryCR_CAM_IF : SettingBase
    {
        /// <summary>
        /// Marks a value that was not measured. The measurements are never negative, and a
        /// reference entry holding this value skips its comparison. Files already written depend
        /// on it, so it must not change.
        /// </summary>
        public const double UNDEFINE_VALUE = -9999;

        public ExpDouble CheckHeadphoneR_AmpR = new ExpDouble();
        public ExpDouble CheckHeadphoneR_AmpL = new ExpDouble();
        public ExpDouble CheckHeadphoneL_AmpR = new ExpDouble();
        public ExpDouble CheckHeadphoneL_AmpL = new ExpDouble();
        public ExpDouble Checkmic_MicSamplingSilent_AmpAve = new ExpDouble();
        public ExpDouble Checkmic_MicAamplingSignal_AmpAve = new ExpDouble();

        /// <summary>
        /// Sets every value to UNDEFINE_VALUE, so a step that does not run leaves its entries
        /// marked as not measured.
        /// </summary>
        public void initAllValue()
        {
            CheckHeadphoneR_AmpR.set(UNDEFINE_VALUE);
            CheckHeadphoneR_AmpL.set(UNDEFINE_VALUE);
            CheckHeadphoneL_AmpR.set(UNDEFINE_VALUE);
            CheckHeadphoneL_AmpL.set(UNDEFINE_VALUE);
            Checkmic_MicSamplingSilent_AmpAve.set(UNDEFINE_VALUE);
            Checkmic_MicAamplingSignal_AmpAve.set(UNDEFINE_VALUE);
        }
    }
}
