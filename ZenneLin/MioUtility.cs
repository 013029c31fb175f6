using System;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace ZenneLin
{
	public static class MioUtility
	{
		public static bool isExistFolder(string path, MioLogger logger)
		{
			if (Directory.Exists(path))
			{
				return true;
			}
			logger.Write("Folder Not Found : " + path, MioLogWriter.LogLevel.Warning);
			return false;
		}

		public static bool IsExistFile(string path)
		{
			return File.Exists(path);
		}

		public static bool IsExistFile(string path, MioLogger logger)
		{
			if (File.Exists(path))
			{
				return true;
			}
			logger.Write("File Not Found : " + path, MioLogWriter.LogLevel.Warning);
			return false;
		}

		public static bool CreateFile(string path)
		{
			try
			{
				File.Create(path).Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool DeleteFile(string path)
		{
			try
			{
				File.Delete(path);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static string GetAppPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		/// <summary>
		/// Plays a .wav file without waiting for it to end. A machine without a sound device
		/// stays silent.
		/// </summary>
		public static void PlaySound(string wavPath)
		{
			try
			{
				new SoundPlayer(wavPath).Play();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Fills the box with the items and selects value; a value not among them is added, so a
		/// stored setting stays shown.
		/// </summary>
		public static void settingValueInComboBox(ComboBox comboBox, string[] items, string value)
		{
			comboBox.Items.Clear();
			comboBox.Items.AddRange(items);
			if (!string.IsNullOrEmpty(value) && !comboBox.Items.Contains(value))
			{
				comboBox.Items.Add(value);
			}
			comboBox.SelectedItem = value;
		}
	}
}
