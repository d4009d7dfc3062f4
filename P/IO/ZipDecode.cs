/*
 * Reads a zip archive whose source bytes are stored bit-inverted. The constructor inverts every
 * byte of the input into a temporary file, and each later call opens that file afresh with
 * ZipInputStream or ZipFile using the stored password. Entries can be copied out by name, by
 * position or by a list of names. The Update methods write entries only where the local file is
 * missing or older, while CheckUpdate and CheckUpload compare entry lists and times against a
 * local file or folder without writing. Finish must come last: it deletes the temporary file and,
 * for the file-name constructor, closes the source file.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections;

namespace P.IO {
    public class ZipDecode {
        private string FPassword;
        private Stream FReadStream;
        /// <summary>
        /// Path of the decoded archive, created in the constructor and deleted by Finish, so no
        /// Read, Update or Check call can open it after Finish.
        /// </summary>
        private string FTempFileName;
        private bool FIsFinish = false;
        /// <summary>
        /// Set only by the file-name constructor, so Finish closes streams this class opened itself
        /// and leaves a caller's stream open.
        /// </summary>
        private bool FCloseReadStream = false;

        public ZipDecode(Stream AReadStream, string APassword) {
            // Rewinds first, so the whole stream is decoded even if the caller already read from
            // it; the stream must therefore be seekable.
            AReadStream.Seek(0, SeekOrigin.Begin);
            FPassword = APassword;
            FReadStream = AReadStream;
            FTempFileName = System.IO.Path.GetTempFileName();
            Stream LWriteStream = System.IO.File.Create(FTempFileName);
            int LByte;

            while ((LByte = AReadStream.ReadByte()) != -1) {
                // Bitwise complement of each byte, e.g. 0xB4 becomes 0x4B; the complemented input
                // is the archive that every reader below opens.
                LWriteStream.WriteByte((byte)(~LByte));
            }
            LWriteStream.Close();
        }

        /// <summary>
        /// The opened file stream is handed to the other constructor, which copies all of it to the
        /// temporary file before this body runs.
        /// </summary>
        public ZipDecode(string AFileName, string APassword): this(File.OpenRead(AFileName), APassword) {
            FCloseReadStream = true;
        }

        ~ZipDecode() {
            // Calls Finish from the finalizer if the caller never did; the null check covers a
            // constructor that threw before the temporary name was set.
            if (!FIsFinish && FTempFileName != null) Finish();
        }

        /// <summary>
        ///  解压缩档案
        /// </summary>
        /// <param name="AStream">目标档案</param>
        /// <param name="AName">压缩档名称</param>
        public void Read(Stream AStream, string AName) {
            ZipInputStream LZipInputStream = new ZipInputStream(System.IO.File.OpenRead(FTempFileName));
            LZipInputStream.Password = FPassword;
            ZipEntry LZipEntry;

            // Entries are scanned in archive order, and only the first whose name matches exactly
            // (case-sensitive) is copied; if none matches, AStream receives nothing.
            while ((LZipEntry = LZipInputStream.GetNextEntry()) != null) {
                if (LZipEntry.Name == AName) {
                    int LByte;

                    while ((LByte = LZipInputStream.ReadByte()) != -1) {
                        AStream.WriteByte((byte)LByte);
                    }
                    break;
                }
            }
            LZipInputStream.Close();
            // Rewinds the target so the caller can read it at once; this needs a seekable stream
            // and happens even when nothing was written.
            AStream.Position = 0;
        }

        public void Read(Stream AStream, int AIndex) {
            ZipInputStream LZipInputStream = new ZipInputStream(System.IO.File.OpenRead(FTempFileName));
            LZipInputStream.Password = FPassword;
            ZipEntry LZipEntry;
            int LByte;
            int LIndex = 0;

            while ((LZipEntry = LZipInputStream.GetNextEntry()) != null) {
                // Post-increment makes AIndex zero-based, so AIndex 2 copies the third entry.
                // Directory entries take up positions too, and a negative or too-large index
                // copies nothing.
                if (LIndex++ == AIndex) {
                    while ((LByte = LZipInputStream.ReadByte()) != -1) {
                        AStream.WriteByte((byte)LByte);
                    }
                    break;
                }
            }
            LZipInputStream.Close();
            AStream.Position = 0;
        }

        public void Read(string AFileName, string AName) {
            // File.Create creates or truncates the file before the search, so a name with no
            // matching entry leaves an empty file.
            Stream LStream = System.IO.File.Create(AFileName);
            Read(LStream, AName);
            LStream.Close();
        }

        public void Read(string AFileName, int AIndex) {
            Stream LStream = System.IO.File.Create(AFileName);
            Read(LStream, AIndex);
            LStream.Close();
        }

        /// <summary>
        ///  解压缩档案
        /// </summary>
        /// <param name="ADirectoryName">目标目录</param>
        /// <param name="ANames">压缩档的相对名称</param>
        public void Read(string ADirectoryName, ArrayList ANames) {
            ZipInputStream LZipInputStream = new ZipInputStream(System.IO.File.OpenRead(FTempFileName));
            LZipInputStream.Password = FPassword;
            ZipEntry LZipEntry;

            while ((LZipEntry = LZipInputStream.GetNextEntry()) != null) {
                // ArrayList.Contains compares with Equals, so listed names must equal entry names
                // exactly, folder prefix included.
                if (ANames.Contains(LZipEntry.Name)) {
                    string LTargetName = Path.Combine(ADirectoryName, LZipEntry.Name);
                    // Skips entries whose name leads outside the target directory, such as
                    // "../x.txt", instead of writing them.
                    if (!IsInsideDirectory(ADirectoryName, LTargetName)) continue;
                    int LByte;
                    // Unlike UpdateFiles, no parent folders are created here.
                    Stream LWriteStream = System.IO.File.Create(LTargetName);

                    while ((LByte = LZipInputStream.ReadByte()) != -1) {
                        LWriteStream.WriteByte((byte)LByte);
                    }
                    LWriteStream.Close();
                }
            }
            LZipInputStream.Close();
        }

        public ArrayList GetEntryList() {
            // Returns every entry name in archive order, folder entries included; the Check
            // methods strip those ending in "/".
            ZipFile LInputZip = new ZipFile(FTempFileName);
            ArrayList LResult = new ArrayList();

            foreach (ZipEntry LEntry in LInputZip) {
                LResult.Add(LEntry.Name);
            }
            LInputZip.Close();
            return LResult;
        }

        /// <summary>
        ///  结束使用
        /// </summary>
        public void Finish() {
            System.IO.File.Delete(FTempFileName);
            if (FCloseReadStream) FReadStream.Close();
            FIsFinish = true;
        }

        /// <summary>
        /// Collects paths relative to the root. The +1 skips the separator after the root, so root
        /// C:\app and file C:\app\bin\a.dll give "bin/a.dll". A root ending in a separator would
        /// lose each name's first character.
        /// </summary>
        private void GetDirectoryAllFiles(string ADirectoryName, string ARootDirecotryName, ref ArrayList AList) {
            // A missing directory adds nothing, which leaves the list empty for the Check methods.
            // A folder's files are added before its subfolders are walked.
            if (Directory.Exists(ADirectoryName)) {
                string[] LFileNameArray;
                string LFileName;
                LFileNameArray = Directory.GetFiles(ADirectoryName);
                for (int i = 0; i < LFileNameArray.Length; i++) {
                    LFileName = LFileNameArray[i];
                    AList.Add(LFileName.Substring(ARootDirecotryName.Length + 1).Replace(Path.DirectorySeparatorChar, '/'));
                }
                LFileNameArray = Directory.GetDirectories(ADirectoryName);
                string LDirectory;
                for (int i = 0; i < LFileNameArray.Length; i++) {
                    LDirectory = LFileNameArray[i];
                    GetDirectoryAllFiles(LDirectory, ARootDirecotryName, ref AList);
                }
            }
        }

        public void UpdateFile(string AFileName) {
            ZipInputStream LZipInputStream = new ZipInputStream(System.IO.File.OpenRead(FTempFileName));
            LZipInputStream.Password = FPassword;
            ZipEntry LZipEntry;

            // Only the first entry is read and written to AFileName, whatever its name and however
            // many entries follow.
            if ((LZipEntry = LZipInputStream.GetNextEntry()) != null) {
                // Writes when the file is missing or the entry time is later than the file's
                // rounded time; equal times leave the file alone.
                if (!System.IO.File.Exists(AFileName) || LZipEntry.DateTime > ToDosDateTime(System.IO.File.GetLastWriteTime(AFileName))) {
                    // Path.GetDirectoryName gives an empty string for a bare name such as "a.txt",
                    // so no folder is made and the file goes to the current directory.
                    if (!string.IsNullOrEmpty(Path.GetDirectoryName(AFileName)) && !Directory.Exists(Path.GetDirectoryName(AFileName))) Directory.CreateDirectory(Path.GetDirectoryName(AFileName));
                    Stream LWriteStream = System.IO.File.Create(AFileName);
                    int LByte;

                    while ((LByte = LZipInputStream.ReadByte()) != -1) {
                        LWriteStream.WriteByte((byte)LByte);
                    }
                    LWriteStream.Close();
                    FileFunction.SetLastWriteTime(AFileName, LZipEntry.DateTime);
                }
            }
            LZipInputStream.Close();
        }

        public void UpdateFiles(string ADirectory) {
            ZipInputStream LZipInputStream = new ZipInputStream(System.IO.File.OpenRead(FTempFileName));
            LZipInputStream.Password = FPassword;
            ZipEntry LZipEntry;

            while ((LZipEntry = LZipInputStream.GetNextEntry()) != null) {
                string LFileName = Path.Combine(ADirectory, LZipEntry.Name);
                // Entries resolving outside ADirectory are skipped before any folder or file is
                // created.
                if (!IsInsideDirectory(ADirectory, LFileName)) continue;
                // A folder entry only creates the folder; CreateDirectory does nothing if the
                // folder already exists.
                if (LZipEntry.IsDirectory) {
                    Directory.CreateDirectory(LFileName);
                    continue;
                }
                if (!System.IO.File.Exists(LFileName) || LZipEntry.DateTime > ToDosDateTime(System.IO.File.GetLastWriteTime(LFileName))) {
                    // Parent folders are made here as well, because a file entry can come without
                    // a folder entry for the folder it sits in.
                    if (!string.IsNullOrEmpty(Path.GetDirectoryName(LFileName)) && !Directory.Exists(Path.GetDirectoryName(LFileName))) Directory.CreateDirectory(Path.GetDirectoryName(LFileName));
                    int LByte;
                    Stream LWriteStream = System.IO.File.Create(LFileName);

                    while ((LByte = LZipInputStream.ReadByte()) != -1) {
                        LWriteStream.WriteByte((byte)LByte);
                    }
                    LWriteStream.Flush();
                    LWriteStream.Close();
                    FileFunction.SetLastWriteTime(LFileName, LZipEntry.DateTime);
                }
            }
            LZipInputStream.Close();
        }

        /// <summary>
        /// Returns true when the archive differs from the local copy. For an existing file, the
        /// result is true unless the archive is that single file and not newer. For a folder, it is
        /// true if the file sets differ or any entry is newer.
        /// </summary>
        public bool CheckUpdate(string ADirectoryOrFileName) {
            ArrayList LEntryList = GetEntryList();
            bool LResult = false;

            if (System.IO.File.Exists(ADirectoryOrFileName)) {
                // Matching is by file name only, so entry "bin/a.dll" matches target
                // "C:\app\a.dll"; an archive with several entries or a different name counts as an
                // update.
                if (LEntryList.Count == 1 && Path.GetFileName(LEntryList[0].ToString()) == Path.GetFileName(ADirectoryOrFileName)) {
                    ZipInputStream LZipInputStream = new ZipInputStream(System.IO.File.OpenRead(FTempFileName));
                    LZipInputStream.Password = FPassword;
                    ZipEntry LZipEntry = LZipInputStream.GetNextEntry();
                    if (LZipEntry.DateTime > ToDosDateTime(System.IO.File.GetLastWriteTime(ADirectoryOrFileName))) {
                        LResult = true;
                    }
                    LZipInputStream.Close();
                }
                else {
                    LResult = true;
                }
            }
            else {
                bool LHasAll = true;
                ArrayList LFileList = new ArrayList();

                // A path that is neither an existing file nor a folder gives an empty file list,
                // so any file entry in the archive makes the counts differ and the result true.
                GetDirectoryAllFiles(ADirectoryOrFileName, ADirectoryOrFileName, ref LFileList);
                // Folder entries, whose names end in "/", are dropped so only files are compared;
                // the loop runs backwards so that RemoveAt does not shift items not yet visited.
                for (int i = LEntryList.Count - 1; i >= 0; i--) if (LEntryList[i].ToString().EndsWith("/")) LEntryList.RemoveAt(i);
                // Equal counts plus every local file found among the entries means the sets match,
                // e.g. local {a.txt, bin/b.dll} against entries {bin/b.dll, a.txt}; names compare
                // case-sensitively.
                if (LFileList.Count == LEntryList.Count) {
                    foreach (string LFileName in LFileList) {
                        if (!LEntryList.Contains(LFileName)) {
                            LHasAll = false;
                            break;
                        }
                    }
                    if (LHasAll) {
                        ZipInputStream LZipInputStream = new ZipInputStream(System.IO.File.OpenRead(FTempFileName));
                        LZipInputStream.Password = FPassword;
                        ZipEntry LZipEntry;

                        while ((LZipEntry = LZipInputStream.GetNextEntry()) != null) {
                            // One entry newer than its local file is enough, and the first one
                            // found ends the scan.
                            if (!LZipEntry.IsDirectory && LZipEntry.DateTime > ToDosDateTime(System.IO.File.GetLastWriteTime(Path.Combine(ADirectoryOrFileName, LZipEntry.Name)))) {
                                LResult = true;
                                break;
                            }
                        }
                        LZipInputStream.Close();
                    }
                    else {
                        LResult = true;
                    }
                }
                else {
                    LResult = true;
                }
            }
            return LResult;
        }

        /// <summary>
        /// Mirror of CheckUpdate with the time test reversed: true when the local file or folder
        /// differs from the archive or holds a file newer than its entry.
        /// </summary>
        public bool CheckUpload(string ADirectoryOrFileName) {
            ArrayList LEntryList = GetEntryList();
            bool LResult = false;

            if (System.IO.File.Exists(ADirectoryOrFileName)) {
                if (LEntryList.Count == 1 && Path.GetFileName(LEntryList[0].ToString()) == Path.GetFileName(ADirectoryOrFileName)) {
                    ZipInputStream LZipInputStream = new ZipInputStream(System.IO.File.OpenRead(FTempFileName));
                    LZipInputStream.Password = FPassword;
                    ZipEntry LZipEntry = LZipInputStream.GetNextEntry();
                    // The entry must be strictly older; equal rounded times give false.
                    if (LZipEntry.DateTime < ToDosDateTime(System.IO.File.GetLastWriteTime(ADirectoryOrFileName))) {
                        LResult = true;
                    }
                    LZipInputStream.Close();
                }
                else {
                    LResult = true;
                }
            }
            else {
                bool LHasAll = true;
                ArrayList LFileList = new ArrayList();

                GetDirectoryAllFiles(ADirectoryOrFileName, ADirectoryOrFileName, ref LFileList);
                for (int i = LEntryList.Count - 1; i >= 0; i--) if (LEntryList[i].ToString().EndsWith("/")) LEntryList.RemoveAt(i);
                if (LFileList.Count == LEntryList.Count) {
                    foreach (string LFileName in LFileList) {
                        if (!LEntryList.Contains(LFileName)) {
                            LHasAll = false;
                            break;
                        }
                    }
                    if (LHasAll) {
                        ZipInputStream LZipInputStream = new ZipInputStream(System.IO.File.OpenRead(FTempFileName));
                        LZipInputStream.Password = FPassword;
                        ZipEntry LZipEntry;

                        while ((LZipEntry = LZipInputStream.GetNextEntry()) != null) {
                            if (!LZipEntry.IsDirectory && LZipEntry.DateTime < ToDosDateTime(System.IO.File.GetLastWriteTime(Path.Combine(ADirectoryOrFileName, LZipEntry.Name)))) {
                                LResult = true;
                                break;
                            }
                        }
                        LZipInputStream.Close();
                    }
                    else {
                        LResult = true;
                    }
                }
                else {
                    LResult = true;
                }
            }
            return LResult;
        }

        private static bool IsInsideDirectory(string ADirectoryName, string AFileName) {
            // An empty directory name means the current working directory.
            string LBase = Path.GetFullPath(string.IsNullOrEmpty(ADirectoryName) ? "." : ADirectoryName);
            // The trailing separator keeps "C:\app" from accepting "C:\app2\x.txt" as inside it.
            if (!LBase.EndsWith(Path.DirectorySeparatorChar.ToString())) LBase += Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." first, so "C:\app\..\x.txt" becomes "C:\x.txt" and fails
            // the test; the prefix comparison ignores case.
            return Path.GetFullPath(AFileName).StartsWith(LBase, StringComparison.OrdinalIgnoreCase);
        }

        private DateTime ToDosDateTime(DateTime ATime) {
            // Drops milliseconds and rounds seconds down to an even number, matching the 2-second
            // DOS times that zip entries carry. A file written at 10:15:37.6 becomes 10:15:36,
            // equal to its entry time, so neither check reports a change.
            return new DateTime(ATime.Year, ATime.Month, ATime.Day, ATime.Hour, ATime.Minute, ATime.Second / 2 * 2);
        }
    }
}
