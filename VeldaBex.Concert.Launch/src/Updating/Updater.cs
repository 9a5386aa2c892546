/*
 * Checks a remote update location for newer packages, downloads and unpacks them, and installs
 * them over the application folder before restarting. Execute drives the run: CheckUpdating reads
 * the remote package list, and FindTheUpdatingPackages compares it with the local packages.data.
 * ShowNewVersionDetail asks the user, DownloadFileAsync fetches each zip, UnZipFile extracts it
 * into the Upgrade folder, and CopyAllInDirectory copies that folder over the application base. A
 * per-package history, shared under a static lock, records finished downloads so an interrupted
 * run can skip them next time. Upgrade.state holds "Upgrading" or "Finished" to show whether the
 * last run completed.
 */
using VeldaBex.Concert.StringProxy;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.VisualBasic.Devices;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VeldaBex.Concert.Updating
{
	public class Updater
	{
		/// <summary>
		/// Folder under the application base where downloaded zips are unpacked before being copied
		/// into place; Execute deletes it after a successful install.
		/// </summary>
		internal const string upgradeDirectory = "Upgrade";
		private const string packagesFile = "packages.data";
		private const string upgradeStateFile = "Upgrade.state";
		private const string Backup_FolderName = "bak";
		private const string DB_FolderName = "db";
		/// <summary>
		/// Base address for every remote request, resolved once in the static constructor; null
		/// when no valid URL is configured, and then CheckUpdating returns null and nothing is
		/// installed.
		/// </summary>
		private static readonly Uri updatingUri;
		/// <summary>
		/// Set while one package download is in flight; DownloadFileAsync waits on downloadingLock
		/// until the completion handler clears it, so packages download one at a time.
		/// </summary>
		private bool downloading;
		private object downloadingLock;
		/// <summary>
		/// Download record keyed by package name, loaded from the default store and saved back when
		/// a download run aborts; all access goes through the static HistroyLocker.
		/// </summary>
		private UpdateDetailDictionary histroy;
		private static readonly object HistroyLocker;
		private static readonly string agreement;
		private static readonly string notifier;
		private static readonly string newVersionDetail;
		private static readonly string applicationInfo;
		/// <summary>
		/// Gates WriteLog; LogName below gets a year-and-month suffix once at type initialization,
		/// giving one log file per month.
		/// </summary>
		private static bool LogEnable;
		private static string LogName;
		/// <summary>
		/// Raised with the 1-based index of the package being downloaded and the total count.
		/// </summary>
		public event Action<int, int> DownloadCountProgressChanged;
		/// <summary>
		/// Raised with the package name, bytes received, total bytes and percentage taken from the
		/// WebClient progress event.
		/// </summary>
		public event Action<string, long, long, int> DownloadProgressChanged;
		public event Action<string> DownloadMessageChanged;
		/// <summary>
		/// The handler's result decides whether the agreement is accepted; an accepted agreement
		/// file is deleted.
		/// </summary>
		public event Func<string, bool> OnShowAgreement;
		public event Action<string> OnShowNotifier;
		/// <summary>
		/// Raised at the end of Execute only when nothing was installed; after an install the
		/// restarter runs instead.
		/// </summary>
		public event Action UpdatingFinished;
		private static readonly string IgnoreFacebookAdImages;
        /// <summary>
        /// Receives the displayed current version, the displayed new version and the detail text;
        /// returning false ends the process with exit code 1.
        /// </summary>
        public event Func<string, string, string, bool> OnShowNewVersionDetail;
		static Updater()
		{
			Updater.HistroyLocker = new object();
			// packages.data and Upgrade.trbp hold versions as text such as 1.0.0.1.
			JsConfig<Version>.SerializeFn = (Version v) => v.ToString();
			JsConfig<Version>.DeSerializeFn = (string s) => new Version(s);
			Updater.agreement = "Agreement";
			Updater.notifier = "Notifier";
			Updater.newVersionDetail = "NewVersionDetail";
			Updater.applicationInfo = "ApplicationInfo";
			Updater.LogEnable = true;
			Updater.LogName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\360AutobidUpdater" + DateTime.Now.ToString("yyyyMM") + ".log");
            IgnoreFacebookAdImages = GetPath(@"Facebook\AdImages");
            string url = null;
            try
            {
                // A separate Upgrade.config in the application base takes precedence; a missing
                // UpdatingUrl key throws into the catch and leaves url null.
                string configName = GetPath("Upgrade.config");
                if (File.Exists(configName))
                {
                    var config = GetConfiguration(configName);
                    url = config.AppSettings.Settings["UpdatingUrl"].Value.ToString();
                }
            }
            catch (Exception)
            {
                Updater.updatingUri = null;
            }
            if (string.IsNullOrEmpty(url))
            {
                // Falls back to the application's own configuration file.
                url = ConfigurationManager.AppSettings["UpdatingUrl"];
            }
            Updater.WriteLog(url);
            try
            {
                // A null, empty or malformed URL makes the Uri constructor throw, which leaves
                // updatingUri null.
                Updater.updatingUri = new Uri(url);
            }
            catch
            {
                Updater.updatingUri = null;
            }
		}
		private string dot = ".";
		/// <summary>
		/// Text shown by TimerTick with one to three trailing dots while BackUp runs.
		/// </summary>
		private string backup = StringContainer.GetString("Backup");
		private int dotCount;
        public Updater()
		{
			// Loaded under the shared static lock because the download completion handler also
			// writes the history.
			lock (Updater.HistroyLocker)
			{
				this.histroy = UpdateDetailDictionary.GetDefault();
			}
		}
		private void ExcludeHistroy(List<Package> lstPackage)
		{
			lock (Updater.HistroyLocker)
			{
				if (this.histroy != null && this.histroy.Count > 0)
				{
					for (int i = 0; i < lstPackage.Count; i++)
					{
						Package package = lstPackage[i];
						if (this.histroy.ContainsKey(package.Name))
						{
							UpdateDetail updateDetail = this.histroy[package.Name];
							if (updateDetail.TargetVersion == package.Version && updateDetail.Position >= updateDetail.Length)
							{
								// Stepping i back after RemoveAt keeps the element that shifted
								// into slot i from being skipped.
								lstPackage.RemoveAt(i);
								i--;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Runs one full update pass. The state file is set to "Upgrading" before any download and
		/// to "Finished" only after files are copied and packages.data is rewritten, so a crash in
		/// between leaves the marker IsLastUpgradeSucceed reads. Any exception ends in an error box
		/// and Application.Exit.
		/// </summary>
		public void Execute()
		{
			try
			{
				Dictionary<string, Package> remotePackages = null;
				List<Package> packagesForUpgrade = new List<Package>(0);
				// A remote URL containing "donotupgradeplease" in any case skips checking, leaving
				// the package list empty.
				if (updatingUri == null || !updatingUri.AbsoluteUri.ToLower().Contains("donotupgradeplease"))
				{
					remotePackages = this.CheckUpdating();
					packagesForUpgrade = this.FindTheUpdatingPackages(remotePackages);
				}
				if (packagesForUpgrade.Count > 0)
				{
					// Declining the version detail ends the process at once with exit code 1.
					bool accepted = this.ShowNewVersionDetail(remotePackages);
					if (!accepted)
					{
						Environment.Exit(1);
					}
					Updater.LogEnable = false;
					Updater.LogEnable = true;
					this.SaveUpgradeState(false);
					if (accepted)
					{
						this.ExcludeHistroy(packagesForUpgrade);
						Updater.WriteLog("befroe DownloadFileAsync()" + packagesForUpgrade.Count<Package>().ToString());
						bool downloaded = this.DownloadFileAsync(packagesForUpgrade, true, true);
						Updater.WriteLog("after DownloadFileAsync() " + downloaded.ToString());
						if (downloaded)
						{
							this.OnDownloadMessageChanged(StringContainer.GetString("CopyFiles"));
							// GetDirectoryPath creates the Upgrade folder if it is missing.
							string directoryPath = Updater.GetDirectoryPath(Updater.upgradeDirectory);
							Updater.WriteLog(directoryPath);
							Updater.WriteLog("before CopyAllInDirectory");
							// Overwrites files in the application base with everything unpacked
							// into Upgrade. A copy failure rethrows into the outer catch before
							// packages.data is rewritten, so the same packages are selected again
							// next run.
							this.CopyAllInDirectory(directoryPath, ConcertApplicationContext.ApplicationBase, null);
                            Updater.WriteLog("after CopyAllInDirectory");
							StringContainer.SaveCurrent();
							// Writing the whole remote list as packages.data makes the next
							// FindTheUpdatingPackages treat these versions as installed.
							this.SavePackagesVersion(remotePackages);
							this.ShowNotifier();
							this.SaveUpgradeState(true);
							// The history is only needed to resume an unfinished install, so it is
							// removed once the install completes.
							UpdateDetailDictionary.DeleteDefault();
							if (Directory.Exists(directoryPath))
							{
								Updater.WriteLog("before delete " + directoryPath);
								this.DeleteNotEmptyFolder(directoryPath);
								Updater.WriteLog("after delete " + directoryPath);
							}
						}
						else
						{
							this.histroy.SaveDefault();
							// The failed download has already asked the application to exit, so no restart
							// follows and the new version is not recorded.
							return;
						}
					}
					else
					{
						string packagesPath = Path.Combine(ConcertApplicationContext.ApplicationBase, Updater.packagesFile);
						if (!File.Exists(packagesPath))
						{
							Environment.Exit(1);
						}
					}
				}
				if (remotePackages != null)
				{
					Package package = null;
					if (remotePackages.TryGetValue(Updater.applicationInfo, out package))
					{
						// Saves the remote ApplicationInfo dictionary as the local ApplicationInfo
						// file, which ShowNewVersionDetail reads next time as the current version.
						this.HandleApplicationInformation(true, package);
					}
				}
				// With no UpdatingFinished subscriber, neither the restart nor the event happens.
				if (this.UpdatingFinished != null)
				{
					if (packagesForUpgrade.Count > 0)
					{
						Updater.WriteLog(packagesForUpgrade.Count.ToString() + " packages update");
						// Launches the restarter, then ends this process.
						Updater.Restart();
						try
						{
							Environment.Exit(1);
						}
						catch (Exception ex)
						{
							Updater.WriteLog(ex.StackTrace);
						}
					}
					else
					{
						Updater.WriteLog("UpdatingFinished()");
						this.UpdatingFinished();
					}
				}
			}
			catch (Exception ex)
			{
				Updater.WriteLog(ex.Message);
				Updater.WriteLog(ex.StackTrace);
				// Network failures get the fixed connection-error message; any other exception
				// shows its own message with an error icon.
				if (ex is WebException || ex is SocketException || ex is CommunicationException || ex is EndpointNotFoundException)
				{
					string message = "无法连接到远程服务器，请检查网络连接后重试。";
					MessageBox.Show(message, StringContainer.GetString("Error"), MessageBoxButtons.OK);
				}
				else
				{
					MessageBox.Show(ex.Message, StringContainer.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				Application.Exit();
			}
		}
		/// <summary>
		/// Kills processes found under the restarter name, then starts the restarter from the base
		/// directory; failures are only logged, so Execute still exits afterwards.
		/// </summary>
		private static void Restart()
		{
			try
			{
				Updater.WriteLog("Restart() start");
				Process[] processesByName = Process.GetProcessesByName("Veldabex.Concert.Restarter.exe");
				for (int i = 0; i < processesByName.Length; i++)
				{
					Process process = processesByName[i];
					process.Kill();
				}
				string restarterPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Veldabex.Concert.Restarter.exe");
				Updater.WriteLog(restarterPath + " start");
				Process.Start(restarterPath);
			}
			catch (Exception ex)
			{
				Updater.WriteLog(ex.StackTrace);
			}
			Updater.WriteLog("Restart() end");
		}
		/// <summary>
		/// Opens a configuration file by path, resolving a relative path against the base
		/// directory; returns null for an empty name or a missing file.
		/// </summary>
		public static System.Configuration.Configuration GetConfiguration(string configFile)
		{
			if (!string.IsNullOrEmpty(configFile))
			{
				if (!Path.IsPathRooted(configFile))
				{
					configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configFile);
				}
				if (File.Exists(configFile))
				{
					ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap
					{
						ExeConfigFilename = configFile
					};

					return ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
				}
			}
			return null;
		}
		private static string GetPath(string fileName)
		{
			return Path.Combine(ConcertApplicationContext.ApplicationBase, fileName);
		}
		/// <summary>
		/// Returns the folder under the application base, creating it first when missing.
		/// </summary>
		private static string GetDirectoryPath(string folderName)
		{
			string path = Path.Combine(ConcertApplicationContext.ApplicationBase, folderName);
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			return path;
		}
		/// <summary>
		/// Passes the path of Notifier.rtf in the application base to the handler whether or not
		/// that file exists.
		/// </summary>
		private void ShowNotifier()
		{
			string notifierFile = Updater.GetPath(Updater.notifier + ".rtf");
			if (this.OnShowNotifier != null)
			{
				this.OnShowNotifier(notifierFile);
			}
		}
		/// <summary>
		/// Prefers Agreement.rtf inside Upgrade, then the one in the application base. Returns true
		/// when no file or no handler exists; an accepted file is deleted so it is not shown again.
		/// </summary>
		private bool ShowAgreement()
		{
			bool result = true;
			string agreementFile = Updater.GetDirectoryPath(Updater.upgradeDirectory);
			agreementFile = Path.Combine(agreementFile, Updater.agreement + ".rtf");
			if (!File.Exists(agreementFile))
			{
				agreementFile = Updater.GetPath(Updater.agreement + ".rtf");
			}
			if (File.Exists(agreementFile) && this.OnShowAgreement != null)
			{
				result = this.OnShowAgreement(agreementFile);
				if (result)
				{
					File.Delete(agreementFile);
				}
			}
			return result;
		}
		/// <summary>
		/// Reads the new version from the remote ApplicationInfo data, the current version from the
		/// local ApplicationInfo file, and the detail text, then asks the handler. Any failure
		/// while fetching, including a missing ApplicationInfo entry, returns true so the update
		/// goes ahead.
		/// </summary>
		private bool ShowNewVersionDetail(Dictionary<string, Package> remotePackages)
		{
			bool result = true;
			string newVersion = string.Empty;
			string currentVersion = string.Empty;
			string detail = string.Empty;
			try
			{
				Package package = remotePackages[Updater.applicationInfo];
				Dictionary<string, string> remoteInfo = null;
				using (WebClient webClient = new WebClient())
				{
					using (Stream stream = webClient.OpenRead(new Uri(Updater.updatingUri, string.Concat(new object[]
				{
					Path.Combine(package.Path ?? string.Empty, package.Name + ".data"),
					"?Guid=",
					Guid.NewGuid()
				}))))
					{
                        remoteInfo = TypeSerializer.DeserializeFromStream<Dictionary<string, string>>(stream);
					}
				}
				newVersion = remoteInfo["CurrentVersion"];
				string path = Updater.GetPath(Updater.applicationInfo);
				Dictionary<string, string> localInfo = null;
				if (File.Exists(path))
				{
					using (FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					{
                        localInfo = TypeSerializer.DeserializeFromStream<Dictionary<string, string>>(fileStream);
					}
				}
				if (localInfo != null)
				{
					// A missing key leaves currentVersion null, which GetDisplayedAppVersion shows
					// as 1.0.0.
					localInfo.TryGetValue("CurrentVersion", out currentVersion);
				}
				using (WebClient webClient = new WebClient())
				{
					Uri address = new Uri(Updater.updatingUri, string.Concat(new object[]
				{
					Updater.newVersionDetail,
					".txt?Guid=",
					Guid.NewGuid()
				}));
					using (Stream stream = webClient.OpenRead(address))
					{
						// The detail text is decoded as GB2312, the same encoding WriteLog uses.
						using (StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding("GB2312")))
						{
							detail = streamReader.ReadToEnd();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Updater.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
				return true;
			}
			if (this.OnShowNewVersionDetail != null)
			{
				// With no detail text, the update is accepted without asking.
				if (string.IsNullOrEmpty(detail))
				{
					return true;
				}
				result = this.OnShowNewVersionDetail(this.GetDisplayedAppVersion(currentVersion), this.GetDisplayedAppVersion(newVersion), detail);
			}
			return result;
		}
		private string GetDisplayedAppVersion(string version)
		{
			if (string.IsNullOrEmpty(version))
			{
				return "1.0.0";
			}
			string[] parts = version.Split(new char[]{'.'});
			if (parts.Length > 3)
			{
				int threePartsLength = parts[0].Length + parts[1].Length + parts[2].Length + 2;
				if (version.Length > threePartsLength)
				{
					version = version.Remove(threePartsLength);
				}
			}
			return version;
		}
		/// <summary>
		/// Downloads the remote ApplicationInfo dictionary and either saves it over the local file
		/// (needSave true) or checks the local version against the remote minimum (needSave false).
		/// In the check, a missing local file, or a local CurrentVersion below the remote
		/// MinSupportVersion, exits the process; a local file without CurrentVersion passes.
		/// </summary>
		private void HandleApplicationInformation(bool needSave, Package infoPackage)
		{
			string path = Updater.GetPath(infoPackage.Name);
			Dictionary<string, string> dictionary = null;
			Dictionary<string, string> dictionary2 = null;
			using (WebClient webClient = new WebClient())
			{
				using (Stream stream = webClient.OpenRead(new Uri(Updater.updatingUri, string.Concat(new object[]
				{
					Path.Combine(infoPackage.Path ?? string.Empty, infoPackage.Name + ".data"),
					"?Guid=",
					Guid.NewGuid()
				}))))
				{
                    dictionary2 = TypeSerializer.DeserializeFromStream<Dictionary<string, string>>(stream);
				}
			}
			if (File.Exists(path))
			{
				using (FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
                    dictionary = TypeSerializer.DeserializeFromStream<Dictionary<string, string>>(fileStream);
				}
			}
			if (!needSave)
			{
				if (dictionary != null)
				{
					string value = "1.0.0.0";
					Version version = new Version("1.0.0.0");
					Version version2 = new Version("1.0.0.0");
					if (dictionary.TryGetValue("CurrentVersion", out value))
					{
						version = new Version(value);
						string value2;
						if (dictionary2.TryGetValue("MinSupportVersion", out value2))
						{
							version2 = new Version(value2);
						}
						if (version < version2)
						{
							Environment.Exit(1);
							return;
						}
					}
				}
				else
				{
					Environment.Exit(1);
					return;
				}
			}
			else
			{
				// FileMode.Create truncates any existing file before the remote dictionary is
				// written.
				using (FileStream fileStream2 = File.Open(path, FileMode.Create))
				{
                    TypeSerializer.SerializeToStream<Dictionary<string, string>>(dictionary2, fileStream2);
				}
			}
		}
		/// <summary>
		/// Returns the remote CurrentVersion string, or an empty string after logging any failure.
		/// </summary>
		private string GetNewVersion(Dictionary<string, Package> remotePackages)
		{
			try
			{
				Package package = remotePackages[Updater.applicationInfo];
				using (WebClient webClient = new WebClient())
				{
					Uri uri = new Uri(Updater.updatingUri, string.Concat(new object[]
					{
						Path.Combine(package.Path ?? string.Empty, package.Name + ".data"),
						"?Guid=",
						Guid.NewGuid()
					}));
					Updater.WriteLog(uri.ToString());
					using (Stream stream = webClient.OpenRead(uri))
					{
                        Dictionary<string, string> dictionary = TypeSerializer.DeserializeFromStream<Dictionary<string, string>>(stream);
						return dictionary["CurrentVersion"];
					}
				}
			}
			catch (Exception ex)
			{
				Updater.WriteLog("GetNewVersion:" + ex.Message);
			}
			return string.Empty;
		}
		/// <summary>
		/// Downloads and unpacks each package in order, one at a time, and returns the result of
		/// the last attempt. A failed or timed-out package is retried by stepping i back, and the
		/// timeout and failure checks run at the top of the next pass. A package that keeps failing
		/// is retried after a 3 second pause each time; the sixth straight failure makes
		/// failedAttempts 6, which saves history, shows UpgradeFailed and returns false.
		/// </summary>
		private bool DownloadFileAsync(List<Package> packages, bool showProgress, bool checkOSBit)
		{
			bool result = true;
			int packageCount = packages.Count<Package>();
			int failedAttempts = 0;
			// Seconds allowed without a progress event before the download is cancelled.
			int timeoutSeconds = 180;
			bool timedOut = false;
			if (packageCount > 0)
			{
				DateTime startTime;
				string upgradePackagesPath = Updater.GetDirectoryPath(Updater.upgradeDirectory);
				this.downloading = false;
				this.downloadingLock = new object();
                for (int i = 0; i < packageCount; i++)
				{
					lock (this.downloadingLock)
					{
						// Waits until the previous package's completion handler has cleared the
						// flag; on the first pass it is already false.
						while (this.downloading)
						{
							Monitor.Wait(this.downloadingLock);
						}
						this.downloading = true;
					}
					// A timeout in the previous pass saves the history, reports UpgradeTimeout and
					// exits without retrying.
					if (timedOut)
					{
						lock (Updater.HistroyLocker)
						{
							this.histroy.SaveDefault();
						}
						MessageBox.Show(StringContainer.GetString("UpgradeTimeout"), StringContainer.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Application.Exit();
                        return false;
					}
					if (!result)
					{
						failedAttempts++;
						if (failedAttempts > 5)
						{
							lock (Updater.HistroyLocker)
							{
								this.histroy.SaveDefault();
							}
							MessageBox.Show(StringContainer.GetString("UpgradeFailed"), StringContainer.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							Application.Exit();
							return false;
						}
						Thread.Sleep(3000);
						result = true;
					}
					else
					{
						// A success resets the count, so only consecutive failures add up.
						failedAttempts = 0;
					}
					Package package = packages[i];
					if (this.DownloadCountProgressChanged != null)
					{
						this.DownloadCountProgressChanged(i + 1, packageCount);
					}
					WebClient webClient = new WebClient();
					Package currentPackage = package;
					string downloadedZipFile = Path.Combine(upgradePackagesPath, package.Name + ".zip");
					if (showProgress)
					{
						webClient.DownloadProgressChanged += delegate(object obj, DownloadProgressChangedEventArgs e)
						{
							// Each progress event restarts the timeout clock, so the limit applies
							// to stalls rather than total download time; without showProgress it
							// counts from the start of the download.
							startTime = DateTime.Now;
							if (this.DownloadProgressChanged != null)
							{
								this.DownloadProgressChanged(package.Name, e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
							}
						};
					}
					// A successful unpack deletes the zip and records the package as complete
					// (Length and Position both 1) for ExcludeHistroy. Every outcome clears the
					// flag and pulses waiters so the wait loop below can continue.
					webClient.DownloadFileCompleted += delegate(object obj, AsyncCompletedEventArgs e)
					{
						if (!e.Cancelled && e.Error == null)
						{
							if (Updater.UnZipFile(downloadedZipFile))
							{
								File.Delete(downloadedZipFile);
								result = true;
								lock (Updater.HistroyLocker)
								{
									if (this.histroy == null)
									{
										this.histroy = new UpdateDetailDictionary();
									}
									if (this.histroy.ContainsKey(currentPackage.Name))
									{
										this.histroy.Remove(currentPackage.Name);
									}
									this.histroy.Add(currentPackage.Name, new UpdateDetail
									{
										PackageName = currentPackage.Name,
										Length = 1L,
										Position = 1L,
                                        TargetVersion = currentPackage.Version
									});
								}
							}
							else
							{
								result = false;
							}
							Updater.WriteLog(downloadedZipFile + " done");
						}
						else
						{
							result = false;
							if (e.Error != null)
							{
								Updater.WriteLog(e.Error.Message);
								Updater.WriteLog(e.Error.StackTrace);
							}
						}
						lock (this.downloadingLock)
						{
							this.downloading = false;
							Monitor.PulseAll(this.downloadingLock);
						}
						WebClient senderClient = obj as WebClient;
						if (senderClient != null)
						{
							senderClient.Dispose();
						}
					};
					startTime = DateTime.Now;
                    Updater.WriteLog(updatingUri.ToString());
                    Updater.WriteLog(currentPackage.Path);
					Updater.WriteLog(downloadedZipFile);
					// Removes a leftover zip from an earlier attempt before downloading to the
					// same path.
					if (File.Exists(downloadedZipFile))
					{
						Updater.WriteLog("File.Delete(downloadedZipFile)");
						File.Delete(downloadedZipFile);
                    }
                    if (checkOSBit)
					{
                        // With checkOSBit, the package comes from a folder named 32 or 64 for the
                        // running process; the fresh Guid query value makes every request URL
                        // distinct.
                        var uri = new Uri(updatingUri, GetOsBit() + "/" + currentPackage.Path + "?Guid=" + Guid.NewGuid());
                        Updater.WriteLog(uri.ToString());
                        webClient.DownloadFileAsync(uri, downloadedZipFile);
					}
					else
					{
						webClient.DownloadFileAsync(new Uri(Updater.updatingUri, currentPackage.Path + "?Guid=" + Guid.NewGuid()), downloadedZipFile);
					}
					// Each Wait returns after a pulse or 180 seconds; once 180 seconds have passed
					// since startTime, the download is cancelled and flagged as timed out.
					// Cancellation completes with Cancelled set, so the handler marks failure and
					// clears the flag.
					lock (this.downloadingLock)
					{
						while (this.downloading)
						{
							Monitor.Wait(this.downloadingLock, timeoutSeconds * 1000);
							if ((DateTime.Now - startTime).TotalSeconds >= timeoutSeconds)
							{
								timedOut = true;
								webClient.CancelAsync();
                                Updater.WriteLog(webClient.ToString() + " CancelAsync");
							}
						}
					}
					// Repeats the same package on the next pass.
					if (!result || timedOut)
					{
						i--;
					}
				}
			}
			return result;
		}
        /// <summary>
        /// Pointers of 4 bytes give "32" and pointers of 8 bytes give "64".
        /// </summary>
        private string GetOsBit()
        {
            return (IntPtr.Size * 8).ToString();
        }
		/// <summary>
		/// Finds a package by name ignoring case, downloads it without progress reports or the
		/// bitness folder, and removes it from the list; returns null and downloads nothing when no
		/// name matches.
		/// </summary>
		private Package HandleSinglePackage(List<Package> packages, string name)
		{
			Package package = packages.FirstOrDefault((Package p) => string.Compare(p.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0);
			if (package != null)
			{				
                DownloadFileAsync(new List<Package>
				{
					package
				}, false, false);
				packages.Remove(package);
			}
			return package;
		}
		/// <summary>
		/// Reads the remote package list keyed by package name. Returns null when no update URL is
		/// set; on any failure it logs, shows a connection or maintenance message and exits the
		/// process.
		/// </summary>
		private Dictionary<string, Package> CheckUpdating()
        {
            if (updatingUri == null)
            {
                return null;
            }

            string packagesPath = Path.Combine(ConcertApplicationContext.ApplicationBase, Updater.packagesFile);
			File.Exists(packagesPath);
            Stream stream;
			Dictionary<string, Package> result;
			try
			{
				using (WebClient webClient = new WebClient())
				{
					stream = webClient.OpenRead(new Uri(Updater.updatingUri, "packages.data?Guid=" + Guid.NewGuid().ToString()));
				}
                Dictionary<string, Package> packages = TypeSerializer.DeserializeFromStream<Dictionary<string, Package>>(stream);
				stream.Close();
				result = packages;
			}
			catch (Exception ex)
			{
				Updater.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
				if (ex is WebException || ex is SocketException || ex is CommunicationException || ex is EndpointNotFoundException)
				{
					string message = "无法连接到远程服务器，请检查网络连接后重试。";
					MessageBox.Show(message, StringContainer.GetString("Error"), MessageBoxButtons.OK);
				}
				else
				{
					MessageBox.Show(StringContainer.GetString("UpgradeServerMaintained"), StringContainer.GetString("Error"), MessageBoxButtons.OK);
				}
				Environment.Exit(1);
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Without a local packages.data, every remote entry except ApplicationInfo and
		/// NewVersionDetail is returned. Otherwise a package is chosen when its key is absent
		/// locally or its remote Version is higher. If reading or comparing against the local file
		/// throws, every remote value is returned, the info entries included.
		/// </summary>
		private List<Package> FindTheUpdatingPackages(Dictionary<string, Package> remotePackages)
		{
			List<Package> list = new List<Package>();
			try
			{
				if (remotePackages != null)
				{
					string path = Path.Combine(ConcertApplicationContext.ApplicationBase, Updater.packagesFile);
					if (!File.Exists(path))
					{
						return (from rp in remotePackages
						where rp.Key != Updater.applicationInfo && rp.Key != Updater.newVersionDetail
						select rp.Value).ToList<Package>();
					}
					try
					{
						Dictionary<string, Package> localPackages;
						using (Stream stream = File.OpenRead(path))
						{
                            localPackages = TypeSerializer.DeserializeFromStream<Dictionary<string, Package>>(stream);
						}
						foreach (string key in remotePackages.Keys)
						{
							Package package = remotePackages[key];
							// Info entries are skipped here by Name, but by key in the branch
							// above.
							if (string.Compare(package.Name, Updater.applicationInfo, StringComparison.InvariantCultureIgnoreCase) != 0 && string.Compare(package.Name, Updater.newVersionDetail, StringComparison.InvariantCultureIgnoreCase) != 0)
							{
								Package localPackage;
								if (!localPackages.TryGetValue(key, out localPackage) || package.Version > localPackage.Version)
								{
									list.Add(package);
								}
							}
						}
					}
					catch
					{
                        return remotePackages.Values.ToList<Package>();
					}
				}
			}
			catch (Exception ex)
			{
				Updater.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
			}
			return list;
		}
		/// <summary>
		/// Overwrites packages.data with the full remote list, info entries included.
		/// </summary>
		private void SavePackagesVersion(Dictionary<string, Package> remotePackages)
		{
			if (remotePackages != null)
			{
				string path = Path.Combine(ConcertApplicationContext.ApplicationBase, Updater.packagesFile);
				using (FileStream fileStream = File.Open(path, FileMode.Create))
				{
                    TypeSerializer.SerializeToStream<Dictionary<string, Package>>(remotePackages, fileStream);
				}
			}
		}
		/// <summary>
		/// Extracts each file entry into the Upgrade folder, keeping relative paths, while
		/// directory entries are created under the application base. Entries that resolve outside
		/// their target folder are skipped. Returns true when the zip is missing and false on any
		/// exception, which makes DownloadFileAsync retry the package.
		/// </summary>
		private static bool UnZipFile(string inputPathOfZipFile)
		{
			bool result = true;
			try
			{
				Updater.WriteLog(inputPathOfZipFile);
				if (File.Exists(inputPathOfZipFile))
				{
					using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(inputPathOfZipFile)))
					{
						ZipEntry nextEntry;
						while ((nextEntry = zipInputStream.GetNextEntry()) != null)
						{
							Updater.WriteLog("ZipInputStream:" + nextEntry.Name);
							if (nextEntry.IsFile)
							{
								if (!(nextEntry.Name == ""))
								{
									string upgradeFolder = Updater.GetDirectoryPath(Updater.upgradeDirectory);
									string filePath = Path.Combine(upgradeFolder, nextEntry.Name);
									if (!Updater.IsInsideFolder(upgradeFolder, filePath))
									{
										Updater.WriteLog("Skip:" + nextEntry.Name);
										continue;
									}
									string directoryName = Path.GetDirectoryName(filePath);
									if (!Directory.Exists(directoryName))
									{
										Directory.CreateDirectory(directoryName);
									}
									Updater.WriteLog(directoryName);
									Updater.WriteLog("Create:" + filePath);
									using (FileStream fileStream = File.Create(filePath))
									{
										// Copies in 2048-byte chunks until Read returns 0.
										int bytesRead = 2048;
										byte[] buffer = new byte[2048];
										while (true)
										{
											bytesRead = zipInputStream.Read(buffer, 0, buffer.Length);
											if (bytesRead <= 0)
											{
												break;
											}
											fileStream.Write(buffer, 0, bytesRead);
										}
										fileStream.Close();
									}
								}
							}
							else if (nextEntry.IsDirectory)
							{
								string directoryPath = Path.Combine(ConcertApplicationContext.ApplicationBase, nextEntry.Name);
								if (!Updater.IsInsideFolder(ConcertApplicationContext.ApplicationBase, directoryPath))
								{
									Updater.WriteLog("Skip:" + nextEntry.Name);
									continue;
								}
								Updater.WriteLog("theEntry.IsDirectory:" + directoryPath);
								if (!Directory.Exists(directoryPath))
								{
									Directory.CreateDirectory(directoryPath);
								}
							}
						}
						zipInputStream.Close();
					}
					Updater.WriteLog("unzip done");
				}
			}
			catch (Exception ex)
			{
				Updater.WriteLog(ex.Message);
				Updater.WriteLog(ex.StackTrace);
				result = false;
			}
			return result;
		}
		/// <summary>
		/// The trailing separator added to root keeps a sibling prefix from matching: with base
		/// C:\App\Upgrade, root becomes C:\App\Upgrade\, so C:\App\Upgrade\a.dll passes while
		/// C:\App\UpgradeOld\a.dll and C:\App\Upgrade\..\a.dll fail. An empty argument stands for
		/// the current directory.
		/// </summary>
		private static bool IsInsideFolder(string baseFolder, string path)
		{
			string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path);
			return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}
		/// <summary>
		/// Appends a timestamped line to the monthly log, creating the log folder and deleting last
		/// month's file first; all failures are swallowed so logging cannot stop the update.
		/// </summary>
		private static void WriteLog(string message)
		{
			if (!Updater.LogEnable)
			{
				return;
			}
			try
			{
				string lastMonthLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\360AutobidUpdater" + DateTime.Now.AddMonths(-1).ToString("yyyyMM") + ".log");
				string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				if (File.Exists(lastMonthLog))
				{
					File.Delete(lastMonthLog);
				}
				if (!File.Exists(Updater.LogName))
				{
					File.Create(Updater.LogName).Close();
				}
				using (StreamWriter streamWriter = new StreamWriter(Updater.LogName, true, Encoding.GetEncoding("GB2312")))
				{
					streamWriter.WriteLine(string.Format("[{0}]{1}", DateTime.Now, message));
				}
			}
			catch
			{
			}
		}
		public static string GetMD5HashFromFile(string fileName)
		{
			return string.Empty;
		}
		/// <summary>
		/// "Upgrading" is written before downloading and "Finished" after install;
		/// IsLastUpgradeSucceed reads it back.
		/// </summary>
		private void SaveUpgradeState(bool isFinish)
		{
			string path = Updater.GetPath(Updater.upgradeStateFile);
			File.WriteAllText(path, isFinish ? "Finished" : "Upgrading");
		}
		/// <summary>
		/// Returns false only when the state file holds "Upgrading", ignoring case and surrounding
		/// whitespace; a missing file counts as success.
		/// </summary>
		private bool IsLastUpgradeSucceed()
		{
			string path = Updater.GetPath(Updater.upgradeStateFile);
			bool result = true;
			if (File.Exists(path))
			{
				string state = File.ReadAllText(path).Trim();
				if (string.Compare(state, "Upgrading", StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					result = false;
				}
			}
			return result;
		}
		private string GetDotString()
		{
			string dots = string.Empty;
			for (int i = 0; i < this.dotCount; i++)
			{
				dots += this.dot;
			}
			return dots;
		}
		/// <summary>
		/// Cycles the dots 1, 2, 3, 1: at 3 the count resets to 0 and is immediately raised to 1.
		/// </summary>
		private void TimerTick(object state)
		{
			string message = string.Empty;
			if (this.dotCount == 3)
			{
				this.dotCount = 0;
			}
			this.dotCount++;
			message = this.backup + this.GetDotString();
			this.OnDownloadMessageChanged(message);
		}
		/// <summary>
		/// Deletes the bak folder on a separate thread so the caller does not wait.
		/// </summary>
		private void CleanBackUp()
		{
            Thread thread = new Thread(delegate()
			{
				string path = Updater.GetPath(Updater.Backup_FolderName);
				if (Directory.Exists(path))
				{
					this.DeleteNotEmptyFolder(path);
				}
			});
			thread.Start();
		}
		/// <summary>
		/// While a one-second timer reports the animated backup message, copies the application
		/// base into bak, but only when the last upgrade finished. The old bak is removed first,
		/// and the bak and db folders are excluded so the backup does not copy into itself.
		/// </summary>
		private void BackUp()
		{
			using (new System.Threading.Timer(new TimerCallback(this.TimerTick), null, 0, 1000))
			{
				if (this.IsLastUpgradeSucceed())
				{
					string path = Updater.GetPath(Updater.Backup_FolderName);
					if (Directory.Exists(path))
					{
						this.DeleteNotEmptyFolder(path);
					}
					path = Updater.GetDirectoryPath(Updater.Backup_FolderName);
					string dbPath = Updater.GetPath(Updater.DB_FolderName);
					if (Directory.Exists(path))
					{
						this.CopyAllInDirectory(ConcertApplicationContext.ApplicationBase, path, new string[] { path, dbPath });
					}
				}
			}
		}
		/// <summary>
		/// Removes files, then subfolders recursively, then the folder itself, ignoring each single
		/// failure so that as much as possible is removed.
		/// </summary>
		private void DeepDeleteFolder(string dir)
		{
			try
			{
				if (Directory.Exists(dir))
				{
					string[] directories = Directory.GetDirectories(dir);
					string[] files = Directory.GetFiles(dir);
					if (files != null && files.Length > 0)
					{
						for (int i = 0; i < files.Length; i++)
						{
							string file = files[i];
							this.DeleteFile(file);
						}
					}
					if (directories != null && directories.Length > 0)
					{
						for (int j = 0; j < directories.Length; j++)
						{
							string subDirectory = directories[j];
							this.DeepDeleteFolder(subDirectory);
						}
					}
					this.DeleteEmptyFolder(dir);
				}
			}
			catch (Exception ex)
			{
				Updater.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}
		private void DeleteFile(string file)
		{
			try
			{
				File.Delete(file);
			}
			catch (Exception)
			{
			}
		}
		private void DeleteEmptyFolder(string dir)
		{
			try
			{
				Directory.Delete(dir);
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Tries a recursive delete first; on failure it logs and falls back to DeepDeleteFolder.
		/// </summary>
		private void DeleteNotEmptyFolder(string dir)
		{
			try
			{
				if (Directory.Exists(dir))
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(dir);
					directoryInfo.Delete(true);
				}
			}
			catch (Exception ex)
			{
				Updater.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
				this.DeepDeleteFolder(dir);
			}
		}
		private void OnDownloadMessageChanged(string message)
		{
			if (this.DownloadMessageChanged != null)
			{
				this.DownloadMessageChanged(message);
			}
		}
        /// <summary>
        /// Created on the first copied file and reused for all later ones.
        /// </summary>
        private Computer computer;
		/// <summary>
		/// Copies sPath into dPath recursively, overwriting existing files and creating folders as
		/// needed. The excluded folder fixed in the static constructor is skipped, as are files
		/// named Upgrade.trbp and subfolders matching an excludedPaths entry. A copy failure is
		/// logged and rethrown, stopping the whole copy.
		/// </summary>
		private void CopyAllInDirectory(string sPath, string dPath, IEnumerable<string> excludedPaths)
        {
            if (new DirectoryInfo(IgnoreFacebookAdImages).FullName.Equals(new DirectoryInfo(sPath).FullName))
                return;
			Updater.WriteLog(sPath);
			Updater.WriteLog(dPath);
			if (!Directory.Exists(dPath))
			{
				Directory.CreateDirectory(dPath);
			}
			string[] files = Directory.GetFiles(sPath);
            for (int i = 0; i < files.Length; i++)
			{
				string file = files[i];
				if (!string.Equals(Path.GetFileName(file), "Upgrade.trbp"))
				{
					if (this.computer == null)
					{
						this.computer = new Computer();
					}
					try
					{
                        if (file.EndsWith(".dll"))
						{			
							string md5Hash = Updater.GetMD5HashFromFile(file);
							Updater.WriteLog("Copy:" + file + ":" + md5Hash);
						}
                        string destinationFile = Path.Combine(dPath, Path.GetFileName(file));
						this.computer.FileSystem.CopyFile(file, destinationFile, true);
                        if (file.EndsWith(".dll"))
						{
							Updater.WriteLog("To:" + destinationFile + ":" + Updater.GetMD5HashFromFile(destinationFile));
						}
					}
					catch (Exception ex)
					{
						Updater.WriteLog(ex.Message);
						Updater.WriteLog(ex.StackTrace);
						throw ex;
					}
				}
			}
			string[] directories = Directory.GetDirectories(sPath);
            for (int i = 0; i < directories.Length; i++)
			{
				string directory = directories[i];
                // Matching compares whole path strings ignoring case, so entries must be in the
                // same form that Directory.GetDirectories returns.
                if (excludedPaths != null && excludedPaths.Any((string path) => string.Compare(path, directory, StringComparison.InvariantCultureIgnoreCase) == 0))
                {
                    continue;
                }
				string destinationPath = Path.Combine(dPath, Path.GetFileName(directory));
				this.CopyAllInDirectory(directory, destinationPath, excludedPaths);
			}
		}
	}
}
