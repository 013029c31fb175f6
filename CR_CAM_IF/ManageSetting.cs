/*
 * Loads the group, sequence and parameter settings files from the country folder given by the
 * application settings. The constructor reads the group file named by the application's last
 * group. LoadSequence and LoadParameter then use the file names that group lists, so they need
 * group to be set first. Their read failures are logged and replaced with empty instances, but the
 * group read only handles a missing file. LoadRegistry reads any given path and reports failure by
 * leaving its out value null.
 */
using System;
using System.IO;

using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
    //------------------------------------
    //  各種設定ファイル読み込み
    //------------------------------------
    class ManageSetting : MioXmlSerializer
    {
        public SettingGroupCR_CAM_IF    group;
        public SettingSequenceCR_CAM_IF sequence;
        public SettingParameterCR_CAM_IF parameter;
        public SettingRegistryCR_CAM_IF registry;
        //
        private string SettingFileDir;
        //
        //----------------------------------
        // コンストラクタ
        //----------------------------------
        public ManageSetting( ManageApplication app, MioLogger logger ) : base( logger )
        {

            // Each relative file name below is resolved against this folder.
            SettingFileDir = app.settingGroupFilesDir;

            //Group
            try
            {
                // Only FileNotFoundException is caught here; any other read error leaves the
                // constructor as an exception.
                group = read<SettingGroupCR_CAM_IF>( SettingFileDir + "\\" + app.application.LastGroupName.get() );
                group.fileName = app.application.LastGroupName.get();
            }
            catch ( FileNotFoundException e )
            {
                clsLogger.Write( e.Message );
                clsLogger.Write( "Group File Not Found : Create Empty Instance", MioLogWriter.LogLevel.Warning );
                group = new SettingGroupCR_CAM_IF();
                // The empty group points at placeholder names made from "00." and the configured
                // extensions, for example "00.seq" if extensionSeq were "seq". The loads below use
                // them only if such files exist.
                group.fileSequence  = "00." + app.extensionSeq ;
                group.fileParameter = "00." + app.extensionParam ;
            }
            LoadSequence();
            LoadParameter();
        }
        //----------------------------------
        // ファイル読み込み
        //----------------------------------

        public void LoadSequence()
        {
            try
            {
                // SelectFile returns "" for an absent file, which sends a missing file to the
                // empty-instance branch without an exception.
                string SelectedFile = SelectFile(group.fileSequence);
                if ( SelectedFile != "")
                {
                    sequence          = read<SettingSequenceCR_CAM_IF>( SettingFileDir + "\\" + SelectedFile );
                    sequence.fileName = SelectedFile;
                }
                else
                {
                    clsLogger.Write( "Sequence File Not Found : Create Empty Instance", MioLogWriter.LogLevel.Warning );
                    sequence =  new SettingSequenceCR_CAM_IF();
                }
            }
            catch( FileNotFoundException e )
            {
                clsLogger.Write( e.Message );
                sequence = new SettingSequenceCR_CAM_IF();
            }
            catch( Exception e )
            {
                clsLogger.Write( "Catch Unexpected Exception" );
                clsLogger.Write( e.Message );
                sequence = new SettingSequenceCR_CAM_IF();
            }
        }
        public void LoadParameter()
        {
            try
            {
                string SelectedFile = SelectFile(group.fileParameter);
                if ( SelectedFile != "")
                {
                    parameter          = read<SettingParameterCR_CAM_IF>( SettingFileDir + "\\" + SelectedFile );
                    parameter.fileName = SelectedFile;
                }
                else 
                {
                    clsLogger.Write( "Parameter File Not Found : Create Empty Instance", MioLogWriter.LogLevel.Warning );
                    parameter = new SettingParameterCR_CAM_IF();
                }
            }
            catch( FileNotFoundException e )
            {
                clsLogger.Write( e.Message );
                parameter = new SettingParameterCR_CAM_IF();
            }
            catch( InvalidOperationException e )
            {
                // InvalidOperationException gets its own handler and any other exception reaches
                // the general one; each path leaves an empty parameter object.
                clsLogger.Write( e.Message );
                parameter = new SettingParameterCR_CAM_IF();
            }
            catch( Exception e )
            {
                clsLogger.Write( "Catch Unexpected Exception" );
                clsLogger.Write( e.Message );
                parameter = new SettingParameterCR_CAM_IF();
            }
        }
        public void LoadRegistry( string registryFilepath, out SettingRegistryCR_CAM_IF instance )
        {
            // Set to null first, so every failure path below returns null and the caller must
            // check for it.
            instance = null;
            try
            {
                instance          = read<SettingRegistryCR_CAM_IF>( registryFilepath );
            }
            catch( FileNotFoundException e )
            {
                clsLogger.Write( e.Message );
            }
            catch( InvalidOperationException e )
            {
                clsLogger.Write( e.Message );
            }
            catch( Exception e )
            {
                clsLogger.Write( "Catch Unexpected Exception" );
                clsLogger.Write( e.Message );
            }
        }

        //
        public string SelectFile( string file )
        {
            // Returns the name unchanged when it exists under SettingFileDir and "" otherwise, so
            // callers compare with "" rather than null.
            if ( MioUtility.IsExistFile( SettingFileDir + "\\" + file, clsLogger ) )
            {
                return file;
            }
            else return "";
        }
    } //ManageSetting
}
