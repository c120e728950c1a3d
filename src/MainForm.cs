/*
 * Keeps a list of archive paths picked by the user and splits each listed archive into numbered
 * files in a chosen folder. Add appends the dialog's selections, and delete removes the selected
 * rows after confirmation. Unpack reads a 16-bit entry count, then a table of 32-bit offsets
 * starting at byte 8. It writes the bytes from each offset up to the next one (the last entry up
 * to end of file) into a subfolder named after the archive. A missing file or folder ends that
 * archive's unpacking without any message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LBX
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            if (openLBXDialog.ShowDialog() == DialogResult.OK)
            {
                // Paths are not checked for duplicates, so the same archive can be listed and
                // unpacked more than once.
                listBoxFiles.Items.AddRange(openLBXDialog.FileNames);
            }
        }

        private void buttonDeleteFileFromList_Click(object sender, EventArgs e)
        {

            if (listBoxFiles.SelectedItems.Count != 0 && MessageBox.Show("Do you really want to delete these files from list?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The indices are copied first because each removal changes SelectedIndices while
                // it is being read.
                int[] selectedIndices = new int[listBoxFiles.SelectedItems.Count];

                for (int i = 0; i < listBoxFiles.SelectedItems.Count; ++i)
                {
                    selectedIndices[i] = listBoxFiles.SelectedIndices[i];
                }

                // Removal runs from the last copied index back to the first, so the items still
                // waiting are not shifted; e.g. with selection {1,3}, removing 1 first would move
                // the old item 3 to index 2.
                for (int i = selectedIndices.Length - 1; i >= 0; --i)
                {
                    listBoxFiles.Items.RemoveAt(selectedIndices[i]);
                }
            }
        }

        private void buttonUnpackFiles_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (var item in listBoxFiles.Items)
                {
                    string filePath = (string)item;
                    // Example: an archive named FONTS.LBX and folder C:\out give C:\out\FONTS.LBX
                    // as a folder.
                    string unpackedFilesBasePath =  folderBrowserDialog.SelectedPath + @"\" + Path.GetFileName(filePath);

                    // Created before the try, so the folder exists even when the archive is
                    // missing.
                    Directory.CreateDirectory(unpackedFilesBasePath);

                    try
                    {
                        using (BinaryReader inputFile = new BinaryReader(File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        {
                            ushort numFiles = inputFile.ReadUInt16();

                            int[] offsets = new int[numFiles];

                            // Bytes 2 to 7 of the header are skipped.
                            inputFile.BaseStream.Seek(8, SeekOrigin.Begin);

                            for (int i = 0; i < numFiles; ++i)
                            {
                                offsets[i] = inputFile.ReadInt32();
                            }

                            for (int i = 0; i < numFiles; ++i)
                            {
                                // Each entry is written to a file named by its zero-based index,
                                // and an existing file of that name is replaced.
                                using (BinaryWriter outputFile = new BinaryWriter(File.Open(unpackedFilesBasePath + "\\" + i.ToString(), FileMode.Create)))
                                {
                                    int size;
                                    // The last entry has no following offset, so its size runs to
                                    // the end of the archive; e.g. offsets 100 and 250 in a
                                    // 400-byte file give sizes 150 and 150.
                                    if (i + 1 == numFiles)
                                    {
                                        FileInfo fileInfo = new FileInfo(filePath);
                                        size = (int)fileInfo.Length - offsets[i];
                                    }
                                    else
                                    {
                                        size = offsets[i + 1] - offsets[i];
                                    }


                                    byte[] buffer = new byte[size];
                                    inputFile.BaseStream.Seek(offsets[i], SeekOrigin.Begin);
                                    inputFile.Read(buffer, 0, size);

                                    outputFile.Write(buffer);
                                    outputFile.Flush();
                                }
                            }
                        }
                    }
                    catch (FileNotFoundException)
                    {
                    }
                    catch (DirectoryNotFoundException)
                    {
                    }
                }
            }
        }
    }
}
