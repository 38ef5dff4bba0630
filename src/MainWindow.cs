/*
 * Collects mailbox files from the checked nodes of a folder tree and shows them in a list when the
 * find button is clicked. Folder nodes are filled lazily as the tree expands, one level ahead of
 * what the user sees. For each checked node the full path is resolved from the node keys if the
 * displayed path does not exist; a file is then kept by its extension or its first line, and a
 * folder contributes its own top-level files. A static helper installs a certificate callback that
 * accepts every server certificate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
namespace MBOXConverterWizard
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Walks the collection depth-first, recursing into every node's children whether or not
		/// the node is checked, and returns the files found; a null collection gives an empty list.
		/// </summary>
		private List<string> cca48cab0bf814b63b93da8e1054615c0(TreeNodeCollection nodes)
		{
			List<string> checkedFiles = new List<string>();
			if (nodes!=null)
			foreach (TreeNode node in nodes)
			{
				if (node.Checked)
				{
					// Stays Normal when no path resolves, so such a node is then handled as a
					// file.
					FileAttributes attr = FileAttributes.Normal;
					
					string objectName = node.FullPath;
					if (!File.Exists(objectName) && !Directory.Exists(objectName))
					{
						// FullPath is built from node text, so when it does not exist the Name
						// keys are joined from the root down instead.
						List<string> parentNames = new List<string>();
						parentNames.Add(node.Name); 
						for (TreeNode parent = node.Parent; parent!=null; parent=parent.Parent)
						{
							parentNames.Add(parent.Name);
						}
						
						//constructing full path.
						objectName = string.Empty;
						// Example: keys a.mbx, Users, C: are read back to front into
						// C:\Users\a.mbx, with a backslash after every key except the leaf.
						for (int i = parentNames.Count - 1; i >= 0; i--)
						{
							string token = parentNames[i];
							objectName += token;

							if (Directory.Exists(objectName) == false)
							{
								if (i != 0)
								{
									if (Directory.Exists(objectName + "\\WINDOWS\\Application Data") == true)
									{
										objectName = objectName + "\\WINDOWS\\Application Data";
									}
								}
							}
							
							if (i!=0)
							{
								objectName += "\\";
							}
						}

						if (Directory.Exists(objectName) == true)
						{
							attr = File.GetAttributes(objectName);
						}
						else if (File.Exists(objectName) == true)
						{
							attr = File.GetAttributes(objectName);
						}
						else
						{
							//nothing exists, build the path again
							objectName=string.Empty;
							// Second pass: inserts WINDOWS\Application Data after any existing
							// non-leaf folder that contains it.
							for (int i = parentNames.Count - 1; i >= 0; i--)
							{
								string token = parentNames[i];
								objectName += token;
								if (Directory.Exists(objectName) == true && Directory.Exists(objectName + "\\WINDOWS\\Application Data") == true && i != 0)
								{
									objectName = objectName + "\\WINDOWS\\Application Data";
								}
								
								if (i!=0)
								{
									objectName += "\\";
								}
							}

							if (Directory.Exists(objectName) == true)
							{
								attr = File.GetAttributes(objectName);
							}
						}
					}
					else
					{
						attr = File.GetAttributes(node.FullPath);
					}
					if ((attr & FileAttributes.Directory)!=FileAttributes.Directory)
					{
						// While cb5a6b1f3686d03c01b7035c6d3fadfc9 is unchecked, only names ending
						// in .mbx or .in are kept.
						if (cb5a6b1f3686d03c01b7035c6d3fadfc9.Checked == false)
						{
							if (objectName.ToLower().EndsWith(".mbx") == true || objectName.ToLower().EndsWith(".in"))
							{
								checkedFiles.Add(objectName);
							}
						}
						else
						{
							if (
								objectName.ToLower().EndsWith(".mbx") == true ||
								objectName.ToLower().EndsWith(".01") == true ||
								objectName.ToLower().EndsWith(".toc") == true ||
								objectName.ToLower().StartsWith(".mbx") == true)
							{
								checkedFiles.Add(objectName);
							}
							else
							{

							// Any other name is kept only if its first line looks like an mbox
							// message separator; read errors are shown and the file is skipped.
							bool found = false;
							
							try
							{
								found = cc28504efadf58799dc2ea2d936ffa1f1(objectName);
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.Message);
							}

							if (found==true)
							{
								checkedFiles.Add(objectName);
							}
							}
						}
					}
					if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
					{
						// Folder contents are listed only while c93d2e192ab73e2c4f17f0f24996a349f
						// is false, and only the top level, not subfolders.
						if (c93d2e192ab73e2c4f17f0f24996a349f == false)
						{
							string[] filesInDir = Directory.GetFiles(objectName, "*.*",SearchOption.TopDirectoryOnly);
							int items = filesInDir.Length;
							
							// With the field defaults, true and false, a folder contributes at
							// most its first 25 files.
							if (cd4d0e28b7166a3832ff62e17677c6d61 == true && cf259e373e02eec32bd4e2eb4936ec439 == false)
							{
								if (items >= 25)
								{
									items = 25;
								}
							}
							for (int i = 0; i < items; i++)
							{
								string filename = filesInDir[i];

								if (cb5a6b1f3686d03c01b7035c6d3fadfc9.Checked == false)
								{
									if (Path.GetFileName(filename).ToLower().EndsWith(".mbx") == true ||
										Path.GetFileName(filename).ToLower().EndsWith(".in") == true)
									{
										checkedFiles.Add(filename);
									}
								}
								else
								{
									
									bool found = false;
									
									try
									{
										found = cc28504efadf58799dc2ea2d936ffa1f1(filename);
									}
									catch (Exception ex)
									{
										MessageBox.Show(ex.Message);
									}

									if (found == true)
									{
										checkedFiles.Add(filesInDir[i]);
									}
								}
							}
						}
					}
				}
				// Runs for unchecked nodes too, so checked descendants of an unchecked folder are
				// still found.
				checkedFiles.AddRange(this.cca48cab0bf814b63b93da8e1054615c0(node.Nodes));
			}
			return checkedFiles;
		}
		
		protected override void Dispose(bool disposing)
		{
			// Releases c6a25dd2380bd0f6016975d5788bed644 only when called from Dispose, not from
			// the finalizer.
			if (disposing && this.c6a25dd2380bd0f6016975d5788bed644 != null)
			{
				this.c6a25dd2380bd0f6016975d5788bed644.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void c404fe9a733e934ff9967cb3d2ac96fb6(object sender, EventArgs e)
		{
		}
		
		public static void BypassCertificateError()
		{
			// Creates the delegate once and keeps it in the static field, so every call combines
			// the same instance.
			if (c06435965a0815f5c1d1aec73d9a3cbdf == null)
			{
				c06435965a0815f5c1d1aec73d9a3cbdf = new RemoteCertificateValidationCallback(c46edc9ae854c4601faa47282fc1ca6bc);
			}
			ServicePointManager.ServerCertificateValidationCallback += c06435965a0815f5c1d1aec73d9a3cbdf;
		}

		private static RemoteCertificateValidationCallback c06435965a0815f5c1d1aec73d9a3cbdf;
		private bool c93d2e192ab73e2c4f17f0f24996a349f = false;
		private bool cd4d0e28b7166a3832ff62e17677c6d61 = true;
		private bool cf259e373e02eec32bd4e2eb4936ec439 = false;
		
		private static bool c46edc9ae854c4601faa47282fc1ca6bc(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			// Ignores the policy errors, so any certificate presented to connections using
			// ServicePointManager is accepted.
			return true;
		}
		
		private bool cc28504efadf58799dc2ea2d936ffa1f1(string fileName)
		{
			// Returns true only when the first line begins with "From " (ordinal, case-sensitive);
			// an empty file gives null and false.
			using (StreamReader reader = new StreamReader(fileName))
			{
				string line = reader.ReadLine();
				return line != null && line.StartsWith("From ", StringComparison.Ordinal);
			}
		}
		
		private void AddFolders(TreeNode node, string path)
		{
			try
			{
				foreach (string folder in Directory.GetDirectories(path))
				{
					string name = Path.GetFileName(folder);
					// Uses the folder name as both key and text, which lets the key-based path
					// rebuild match FullPath.
					node.Nodes.Add(name, name);
				}
			}
			catch
			{
			}
		}
		
		private void folderTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			foreach (TreeNode child in e.Node.Nodes)
			{
				// Filling each still-empty child gives it children of its own, so it shows an
				// expand marker; folders without subfolders are scanned again on each expand.
				if (child.Nodes.Count == 0)
				{
					AddFolders(child, child.FullPath);
				}
			}
		}
		
		private void findButton_Click(object sender, EventArgs e)
		{
			fileList.Items.Clear();
			// Replaces the previous results.
			fileList.Items.AddRange(cca48cab0bf814b63b93da8e1054615c0(folderTree.Nodes).ToArray());
		}
	}
}
