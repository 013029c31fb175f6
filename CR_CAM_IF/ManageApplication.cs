/*
 * Loads the application-wide settings when constructed. Module names and prefixes come from
 * App.config, file extensions and the country code come from embedded resources, and the folder
 * layout is built under the configured base directory. A missing required folder shows a message
 * box and ends the process, while a missing or invalid application settings file is replaced by a
 * newly written default. The loaded application object and the module table are then used by the
 * prefix lookups and by the settings loader, which reads settingGroupFilesDir and
 * application.LastGroupName.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
    //----------------------------------
    // アプリケーション設定保存／読込
    //----------------------------------
    class ManageApplication : MioXmlSerializer
    {
        //
        public string              LineNumber { get; set; }
        //
        private clsResource        rsc;
        //
        public string              settingBasePath;
        public string              settingApplicationPath;
        public string              settingApplicationFilePath;
        public string              settingGroupFilesDir;
        //
        public string              extensionGroup;
        public string              extensionSeq;
        public string              extensionParam;
        public string              extensionFirmwareSet;
        //
        public string              prefixInitialValue;
        //
        public SettingApplicationCR_CAM_IF application;
        //
        public Module[] modules = new Module [4];
        public struct Module { public string name, prefix; }
        //
        //----------------------------------
        // コンストラクタ
        //----------------------------------
        public ManageApplication( bool isStartUp, MioLogger logger ) : base( logger )
        {
            // rsc and the module table are set up first because the resource lookups below, the
            // module-name check and the default-module fallback all depend on them.
            rsc = new clsResource();
            //
            GetModuleList();
            //
            extensionGroup       = rsc.getResource("ExtensionGroup");
            extensionSeq         = rsc.getResource("ExtensionSeq") ;
            extensionParam       = rsc.getResource("ExtensionParam") ;
            extensionFirmwareSet = rsc.getResource("ExtensionFirmwareSet") ;
            //
            prefixInitialValue   = rsc.getResource("PrefixInitialValue");
            //App.config
            settingBasePath = ConfigurationSettings.AppSettings["PathSettings.SettingBaseDir"]            ;
            // Three required folders are checked in order: the base directory, the application
            // subfolder, then the folder named by the CountryCode resource. The first one missing
            // shows its path and exits with code 1, so later code can assume all three exist.
            if ( ! MioUtility.isExistFolder( settingBasePath, clsLogger ) )
            {
                MessageBox.Show( settingBasePath + " NOT FOUND" );
                System.Environment.Exit(1);
            }
            //
            settingApplicationPath   = settingBasePath + "\\" + ConfigurationSettings.AppSettings["PathSettings.ApplicationDirName"];
            if ( ! MioUtility.isExistFolder( settingApplicationPath, clsLogger ) )
            {
                MessageBox.Show( settingApplicationPath + " NOT FOUND" );
                System.Environment.Exit(1);
            }
            //
            if ( ! MioUtility.isExistFolder( settingBasePath + "\\" + rsc.getResource("CountryCode"), clsLogger ) )
            {
                MessageBox.Show( settingBasePath + "\\" + rsc.getResource("CountryCode") + " NOT FOUND" );
                System.Environment.Exit(1);
            }
            // Group, sequence and parameter files are looked up in this country folder, not in the
            // application folder.
            settingGroupFilesDir   = settingBasePath + "\\" + rsc.getResource("CountryCode");
            //
            string applicationFileName = ConfigurationSettings.AppSettings["PathSettings.ApplicationFileName"];
            //
            try
            {
                settingApplicationFilePath = settingApplicationPath + "\\" + applicationFileName;
                // A missing file is turned into an exception so that it takes the same recovery
                // path as a read failure or an unknown module name.
                if ( ! MioUtility.IsExistFile( settingApplicationFilePath, clsLogger ) )
                {
                    MessageBox.Show( settingApplicationFilePath + " NOT FOUND" );
                    throw new FileNotFoundException();
                }
                application = read<SettingApplicationCR_CAM_IF>( settingApplicationFilePath );
                //
                application.fileName = applicationFileName;
                // The stored module must match one of the configured names; otherwise the loaded
                // content is treated as invalid and replaced by defaults.
                if ( ! IsModuleNameExist( application.LastModuleName.get() ) )
                {
                    string message = string.Format( "Module Name {0} is Not Defined", application.LastModuleName.get() );
                    MessageBox.Show( message + Environment.NewLine + "Loading Default Setting" );
                    throw new Exception( message );
                }
            }
            catch ( Exception e )
            {
                clsLogger.Write( e.Message );
                // An existing file is first copied beside itself under the name "error", a
                // yyyyMMdd_HHmmss timestamp, a dot and the original file name, and only then
                // overwritten. When the file was missing, this copy is skipped.
                if ( MioUtility.IsExistFile( settingApplicationFilePath, clsLogger ) )
                {
                    File.Copy( settingApplicationFilePath, settingApplicationPath + "\\" + string.Format( "error{0}.", DateTime.Now.ToString("yyyyMMdd_HHmmss") ) + applicationFileName );
                }
                // The defaults select the first configured module. The CRC is recalculated from
                // the new contents before writing, so the stored checksum matches what is saved.
                application = new SettingApplicationCR_CAM_IF();
                application.fileName        = applicationFileName    ;//ファイル読込時には自動設定しない
                application.LastModuleName.set(modules[0].name);
                application.CRC             = application.calcCrc();
                write<SettingApplicationCR_CAM_IF>( settingApplicationFilePath, application );
            }
            if ( isStartUp )
            {
                // Only at start-up, a ClearSetting of ExcuteTestCountClear zeroes all eight test
                // counters, then refreshes the CRC and rewrites the file so the reset persists.
                if ( application.ClearSetting == SettingApplicationCR_CAM_IF.CLEAR_SETTING.ExcuteTestCountClear )
                {
                    application.ExecuteTestCount.TOTAL     = 0;
                    application.ExecuteTestCount.OK        = 0;
                    application.ExecuteTestCount.HAND_OK   = 0;
                    application.ExecuteTestCount.NG        = 0;
                    application.ExecuteTestCount.STOP      = 0;
                    application.ExecuteTestCount.ERROR     = 0;
                    application.ExecuteTestCount.CHECKOK   = 0;
                    application.ExecuteTestCount.CHECKNG   = 0;
                    //
                    application.CRC     = application.calcCrc();
                    write<SettingApplicationCR_CAM_IF>( settingApplicationFilePath, application );
                    clsLogger.Write( "Initialize the number of Tests", MioLogWriter.LogLevel.Info );
                }
            }
        }
        /// <summary>
        /// Returns true only when the FlagCapture resource is exactly "1".
        /// </summary>
        public bool isCapture()
        {
            string flagCapture = rsc.getResource( "FlagCapture" );
            if ( flagCapture == "1" ) return true;
            else return false;
        }
        //----------------------------------
        // 保存ファイル情報取得
        //----------------------------------
        private void GetModuleList()
        {
            // Reads keys numbered 1 to 4 into slots 0 to 3; a key absent from App.config leaves
            // that slot's value null.
            for ( int i = 0; i < 4; i++ )
            {
                modules[i].name   = ConfigurationSettings.AppSettings[string.Format("ModuleSettings.Module{0}.Name", i+1)] ;
                modules[i].prefix = ConfigurationSettings.AppSettings[string.Format("ModuleSettings.Module{0}.Prefix", i+1)] ;
            }
        }
        public string GetModulePrefix()
        {
            // Uses the module stored in the application settings, so it needs the constructor to
            // have set application.
            return GetModulePrefix( application.LastModuleName.get() );
        }
        public string GetModulePrefix( string moduleName )
        {
            // Returns the first matching entry's prefix with "_" appended, so prefix "A" gives
            // "A_". With no match it returns the placeholder "moduleIsNotSelected_", so callers
            // always get a string.
            for ( int i = 0; i < modules.Length; i++ )
            {
                if ( ( modules[i].name == moduleName ) )
                {
                    return modules[i].prefix + "_";
                }
            }
            return "moduleIsNotSelected_";
        }
        /// <summary>
        /// Uses an exact, case-sensitive comparison against the configured names.
        /// </summary>
        private bool IsModuleNameExist( string name )
        {
            for ( int i = 0; i < modules.Length; i++ )
            {
                if ( ( modules[i].name == name ) )
                {
                    return true;
                }
            }
            return false;
        }
        //
        //----------------------------------
        // 内部クラス
        //----------------------------------
        private class clsResource
        {
            public string getResource( string name )
            {
                return Properties.Resources.ResourceManager.GetString( name );
            }
        }
    } //ManageApplication
}
