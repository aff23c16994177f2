/*
 * Packs a folder of web pages into a 7-Zip archive, and later unpacks such an archive to a private
 * temp folder and opens its start page, driving the 7ZA.EXE beside the program as a hidden child
 * process. When packing, CompArcHTML can first generate a link page, then writes an XML marker
 * naming the start page into the folder so it travels inside the archive. When opening,
 * OpenArcHTML checks the tool, file and extension, extracts under the user temp path, and picks a
 * start page: the marker, then index.html, index.htm, then the first HTML-like file. It then waits
 * for the viewer to exit. Both public entry points return null on success or a localized message
 * from LocalData.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Permissions;

namespace Evvetix.App.Archtml
{
    /// <summary>
    /// Holds no instance state; every method works only from its arguments, constants and the file
    /// system, so one instance can serve repeated calls.
    /// </summary>
    class ArcHTMLWork
    {
        /// <summary>
        /// CheckTargetFolderOrFile returns this cast to int, so callers compare against
        /// (int)FolderOrFile.File or (int)FolderOrFile.Folder.
        /// </summary>
        public enum FolderOrFile
        {
            None, Folder, File
        }

        /// <summary>
        /// Compared against the upper-cased extension, so ".archtml" or ".ArcHtml" pass too.
        /// </summary>
        private const string EXTENSION_ARCHTML = ".ARCHTML";
        /// <summary>
        /// Each extraction goes into a random subfolder of this folder under the user temp path;
        /// DeleteCheck removes this whole folder at once.
        /// </summary>
        private const string TEMP_FOLDER_ROOT_NAME = "ArcHTML";

        /// <summary>
        /// Looked up only in the folder of the running assembly, not through PATH.
        /// </summary>
        private const string EXE_NAME_7ZA = "7ZA.EXE";

        private const string OPEN_HTML_FILE1 = "index.html";
        private const string OPEN_HTML_FILE2 = "index.htm";
        /// <summary>
        /// Written at the root of the folder being packed, so after extraction it sits at the temp
        /// folder root, where OpenHTML reads it.
        /// </summary>
        private const string XML_FILE_NAME = "openarchtml.xml";
        private const string XML_ELEMENT_ARCHTML = "openname";
        /// <summary>
        /// GetOpenHtmlNamefromFiles tries these in order, and the first pattern with any match
        /// wins.
        /// </summary>
        private const string SEARCH_HTML_EXTENSION1 = "*.htm*";
        private const string SEARCH_HTML_EXTENSION2 = "*.shtm*";
        private const string SEARCH_HTML_EXTENSION3 = "*.mht";
        // 起動してよいHTMLファイルの拡張子
        private const string OPEN_HTML_EXTENSIONS = ".HTM;.HTML;.SHTM;.SHTML;.MHT";
        /// <summary>
        /// Template for the generated link page: %head% becomes the folder name and %body% the
        /// joined links.
        /// </summary>
        private const string HTML_BASE_HEAD = "<head><style type=\"text/css\"><!-- p { background-color: #708090; border-width: 4px; border-style: solid; border-color: #6A5ACD; padding: 4px;} a {font-family: sans-serif; font-size: medium; font-weight: bold; color: #fff5ee; text-decoration: none;} --></style><title>%head%</title></head>" + "\r\n";
        private const string HTML_BASE_HEAD_LABEL = "%head%";
        private const string HTML_BASE_BODY = "<body><p>%body%</p></body>";
        private const string HTML_BASE_BODY_LABEL = "%body%";
        /// <summary>
        /// Both %file% and %link% receive the bare file name, so links are relative to the
        /// generated page, which is written into the same folder.
        /// </summary>
        private const string HTML_BASE_BODY_LINK = "<a href=\"%file%\">%link%</a><br>";
        private const string HTML_BASE_BODY_LINK_LABEL_FILE = "%file%";
        private const string HTML_BASE_BODY_LINK_LABEL_LINK = "%link%";
        /// <summary>
        /// Sentinel start-page name: when passed as openHtmlName, CompArcHTML generates a link page
        /// and uses that page's name instead.
        /// </summary>
        private const string AUTO_HTML = "<AUTO>";
        /// <summary>
        /// Applied one pattern after another, so the links are grouped by pattern in this order.
        /// </summary>
        private const string AUTO_HTML_EXTENSIONS = "*.htm;*.html;*.shtm;*.mht";

        //展開(圧縮解凍) 処理
        public string OpenArcHTML(string archtmlFileName)
        {
            // 戻り値はエラーメッセージ
            string errorMsg = null;
            // 7zipのフルパスがある？
            string sevenName = Get7ZipFullPath();
            // Each check stops at the first failure via goto END, so the returned message names
            // the earliest failing step.
            if (sevenName == null)
            {
                errorMsg = LocalData.Err7zipNotFound;
                goto END;
            }
            // 圧縮ファイルフルパスがある？
            if (CheckTargetFolderOrFile(archtmlFileName) != (int)FolderOrFile.File)
            {
                errorMsg = LocalData.ErrOpenFullFileNameNotFound;
                goto END;
            }
            // 拡張子が正しい？
            string archtmlExtension = GetArcHTMLExtension(archtmlFileName);
            // Only the null result matters; the extension string itself is not used further.
            if (archtmlExtension == null)
            {
                errorMsg = LocalData.ErrOpenFullFileExtension;
                goto END;
            }
            // tempファイルが作れる？
            string tempFolderName = CreateTempFolder();
            // Each call makes a new random folder, so archives opened at the same time never share
            // one.
            if (tempFolderName == null)
            {
                errorMsg = LocalData.ErrOpenCreateTemp;
                goto END;
            }
            // 圧縮ファイルを展開できた？
            if (!UnArcHtml(sevenName, archtmlFileName, tempFolderName))
            {
                errorMsg = LocalData.ErrOpenUnArHTML;
                goto END;
            }

            // ファイルを開く処理
            if (!OpenHTML(tempFolderName))
            {
                // OpenHTML blocks until the viewer process ends, so this method returns only after
                // the page is closed, or at once when no new process was started.
                errorMsg = LocalData.ErrOpenHTML;
            }
        END:
            return errorMsg;
        }
        //対象がフォルダか、ファイルか、それ以外を判断
        public int CheckTargetFolderOrFile(string folderOrFileName)
        {
            // Any exception from the existence checks, such as one from a malformed path, is
            // reported as None rather than thrown.
            int resultFolderOrFile = (int)FolderOrFile.None;
            try
            {
                if (Directory.Exists(folderOrFileName))
                {
                    resultFolderOrFile = (int)FolderOrFile.Folder;
                }
                else if (File.Exists(folderOrFileName))
                {
                    resultFolderOrFile = (int)FolderOrFile.File;
                }
                else
                {
                    resultFolderOrFile = (int)FolderOrFile.None;
                }
            }
            catch
            {
                resultFolderOrFile = (int)FolderOrFile.None;
            }
            return resultFolderOrFile;
        }
        //圧縮化 処理
        public string CompArcHTML(string targetFolder, string openHtmlName, string outputFileName)
        {
            // 戻り値はエラーメッセージ
            string errorMsg = null;
            string autoResult = null;

            // 入力フォルダ名をきれいにする
            targetFolder = NormalizeFolderName(targetFolder);
            // AUTOがあればHTMLファイルを作る
            if (openHtmlName == AUTO_HTML)
            {
                // This runs before the folder check below, so with AUTO a missing folder fails
                // inside CreateAutoHTML and reports ErrAutoHTMLNotCreatted instead of
                // ErrCompFolderNameNotFound.
                autoResult = CreateAutoHTML(targetFolder);
                if (autoResult == null)
                {
                    errorMsg = LocalData.ErrAutoHTMLNotCreatted;
                    goto END;
                }
                // Only the file name is kept, e.g. "site.html", which is the form the marker must
                // hold because OpenHTML joins it to the extraction folder.
                openHtmlName = autoResult;
            }
            // 7zipのフルパスがある？
            string sevenName = Get7ZipFullPath();
            if (sevenName == null)
            {
                errorMsg = LocalData.Err7zipNotFound;
                goto END;
            }
            // フォルダ名のフォルダがある？
            if (CheckTargetFolderOrFile(targetFolder) != (int)FolderOrFile.Folder)
            {
                errorMsg = LocalData.ErrCompFolderNameNotFound;
                goto END;
            }

            // ファイル開く時のHTML　ファイル名のxmlを作る
            if (CreateOpenHtmlXml(targetFolder, openHtmlName) == null)
            {
                // The marker is written into the source folder itself before packing, so it is
                // included in the archive; a failed pack below reports the same message.
                errorMsg = LocalData.ErrCompMakeArcHTML;
                goto END;
            }

            // 圧縮化する処理
            if (!MakeArcHTML(sevenName, targetFolder, outputFileName))
            {
                errorMsg = LocalData.ErrCompMakeArcHTML;
            }
        END:
            return errorMsg;
        }
        // コピーしたものを削除する
        public bool DeleteCheck()
        {
            bool result = false;
            Process myProcess = Process.GetCurrentProcess();
            Process[] sameProcesses = Process.GetProcessesByName(myProcess.ProcessName);
            // Fewer than two processes with this name means this is the only running instance, so
            // no other instance can still be showing pages from the shared temp root; otherwise
            // nothing is deleted and false is returned.
            if (sameProcesses.Length < 2)
            {
                string tempPath = Path.GetTempPath();
                string tempFolderName = null;
                tempFolderName = tempPath + TEMP_FOLDER_ROOT_NAME;
                // Removes every extracted folder, including ones left by earlier runs; DelTemp
                // ignores failures such as files still locked.
                DelTemp(tempFolderName);
                result = true;
            }
            myProcess = null;
            sameProcesses = null;
            return result;
        }
        // フォルダ内のファイルの属性を通常に戻す
        private void FolderSetAttributes(string targetFolder)
        {
            // Clears read-only and other attributes on every file in the tree, so that the
            // recursive Directory.Delete in DeleteNormalFile is not stopped by them; exceptions
            // are left for the caller to catch.
            string[] files = Directory.GetFiles(targetFolder);
            for (int i = 0; i <= files.Length - 1; i++)
            {
                File.SetAttributes(files[i], FileAttributes.Normal);
            }
            //サブフォルダのファイルも処理
            string[] subFolders = Directory.GetDirectories(targetFolder);
            for (int i = 0; i <= subFolders.Length - 1; i++)
            {
                this.FolderSetAttributes(subFolders[i]);
            }
            return;
        }
        /// <summary>
        /// Empties a folder except for one top-level file; returns false if the folder is missing
        /// or any step throws, which may leave it partly emptied. Example: with C:\a holding x.txt,
        /// keep.txt and sub, passing C:\a and C:\a\KEEP.TXT deletes x.txt and sub and keeps
        /// keep.txt.
        /// </summary>
        public bool DeleteNormalFile(string targetFolderName, string noDeleteFileName)
        {
            bool result = false;
            string[] files = null;
            try
            {
                if (Directory.Exists(targetFolderName))
                {
                    files = System.IO.Directory.GetFiles(targetFolderName);
                    foreach (string s in files)
                    {
                        // The comparison uses the full paths GetFiles returns, trimmed and
                        // case-insensitive, so noDeleteFileName must be a full path in the same
                        // form; a null value throws here when files exist and leads to false.
                        if (s.Trim().ToUpper() != noDeleteFileName.Trim().ToUpper())
                        {
                            System.IO.File.SetAttributes(s, FileAttributes.Normal);
                            System.IO.File.Delete(s);
                        }
                    }
                    // Runs after the top-level deletes, so only the kept file and subfolder
                    // contents are touched before the subfolders are removed.
                    this.FolderSetAttributes(targetFolderName);
                    files = Directory.GetDirectories(targetFolderName);
                    foreach (string s in files)
                    {
                        Directory.Delete(s, true);
                    }
                    files = null;
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
        // 7zipのフルパスを取得
        private string Get7ZipFullPath()
        {
            string folderName;
            folderName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string sevenName = folderName + Path.DirectorySeparatorChar + EXE_NAME_7ZA;
            if (File.Exists(sevenName) == false)
            {
                sevenName = null;
            }
            return sevenName;
        }
        //圧縮化するファイルの拡張子を確認
        private string GetArcHTMLExtension(string archtmlFileName)
        {
            string extension = Path.GetExtension(archtmlFileName);
            // Path.GetExtension gives an empty string for a name without an extension, which fails
            // this test.
            if ((extension.ToUpper() != EXTENSION_ARCHTML))
            {
                extension = null;
            }
            return extension;
        }
        //一時的なフォルダを作成
        private string CreateTempFolder()
        {
            string tempPath = Path.GetTempPath();
            string tempFolderName = null;
            while (true)
            {
                // Path.GetRandomFileName gives a random short name such as ab12cd34.x5y; a name
                // already taken just loops to try another.
                tempFolderName = tempPath + TEMP_FOLDER_ROOT_NAME + Path.DirectorySeparatorChar + Path.GetRandomFileName();
                try
                {
                    if (!Directory.Exists(tempFolderName))
                    {
                        // CreateDirectory also creates the ArcHTML root on first use; FullName is
                        // the absolute path used for extraction and by IsInsideFolder.
                        tempFolderName = Directory.CreateDirectory(tempFolderName).FullName;
                        break;
                    }
                }
                catch
                {
                    // Any failure, such as missing permission under the temp path, ends the loop
                    // with null instead of retrying forever.
                    tempFolderName = null;
                    break;
                }
            }
            return tempFolderName;
        }
        // コマンド引数を壊す引用符が含まれるか
        private static bool ContainsQuote(string value)
        {
            // Paths are wrapped in double quotes on the 7-Zip command line, so a quote inside a
            // path would end the argument early; callers refuse such paths before starting the
            // tool.
            return (value != null) && (value.IndexOf('"') >= 0);
        }
        //圧縮化を解凍し、Tempフォルダに配置
        private bool UnArcHtml(string sevenName, string archtmlFileName, string tempFolderName)
        {
            bool isError = false;
            if (ContainsQuote(archtmlFileName) || ContainsQuote(tempFolderName))
            {
                return false;
            }
            try
            {
                // "x" extracts while keeping the archive's folder structure, and -o, written with
                // no space before the path, sets the output folder to the fresh temp folder.
                ProcessStartInfo psi = new ProcessStartInfo(sevenName, "x \"" + archtmlFileName + "\" -o\"" + tempFolderName + "\"");
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                Process spProcess = Process.Start(psi);
                // Success here means the process exited with 0, 7-Zip's code for no error.
                spProcess.WaitForExit();
                // Any nonzero exit code counts as failure; a tool that cannot be started throws
                // and also lands in the catch.
                isError = (spProcess.ExitCode != 0);
                spProcess.Close();
            }
            catch
            {
                isError = true;
            }
            return (!isError);
        }
        // 起動時に開くHTMLを探して開く処理
        private bool OpenHTML(string tempFolderName)
        {
            // Holds the chosen absolute path from whichever lookup step below succeeds first, and
            // stays null if none finds a file.
            string openHTML = null;
            string selectOpenHTML = null;
            bool isError = false;
            try
            {
                string openHTMLXML = tempFolderName + Path.DirectorySeparatorChar + XML_FILE_NAME;
                // 起動用のファイル定義のXMLがあるか？
                if (File.Exists(openHTMLXML) == true)
                {
                    // 起動用のファイル名があるか探す
                    openHTML = GetOpenHtmlNamefromXml(openHTMLXML);
                    if (openHTML != null)
                    {
                        openHTML = tempFolderName + Path.DirectorySeparatorChar + openHTML;
                        // IsInsideFolder rejects a marker name such as "..\..\x.html" that
                        // resolves outside the extraction folder; a rejected or absent name falls
                        // through to the index.html convention.
                        if (IsInsideFolder(tempFolderName, openHTML) && File.Exists(openHTML) == true)
                        {
                            selectOpenHTML = openHTML;
                            goto OPENHTML;
                        }
                    }
                }
                // ファイル名の規約に従うフォルダ-index.html
                openHTML = tempFolderName + Path.DirectorySeparatorChar + OPEN_HTML_FILE1;
                if (File.Exists(openHTML) == true)
                {
                    selectOpenHTML = openHTML;
                    goto OPENHTML;
                }
                else
                {
                    // ファイル名の規約に従うフォルダ-index.htm
                    openHTML = tempFolderName + Path.DirectorySeparatorChar + OPEN_HTML_FILE2;
                    if (File.Exists(openHTML) == true)
                    {
                        selectOpenHTML = openHTML;
                        goto OPENHTML;
                    }
                    else
                    {
                        // ファイルの杜撰な探し方
                        openHTML = GetOpenHtmlNamefromFiles(tempFolderName);
                        // A bare name from the top level only; subfolders are not searched at this
                        // step.
                        if (openHTML != null)
                        {
                            string openHTMLex = tempFolderName + Path.DirectorySeparatorChar + openHTML;
                            if (File.Exists(openHTMLex))
                            {
                                selectOpenHTML = openHTMLex;
                            }
                        }
                    }

                }
            OPENHTML:
                // Only a file with an HTML extension is started, so a name from the archive
                // cannot start a program. Nothing to start is an error.
                if (selectOpenHTML != null && Array.IndexOf(OPEN_HTML_EXTENSIONS.Split(';'), Path.GetExtension(selectOpenHTML).ToUpper()) >= 0)
                {
                    // The shell opens the file with its registered handler. Waiting on that
                    // process keeps the temp files in place while it runs. When Start returns
                    // null, nothing is waited on, the temp folder is kept, and the method still
                    // reports success.
                    Process p = Process.Start(selectOpenHTML);
                    if (p != null)
                    {
                        p.WaitForExit();
                        p.Close();
                        // Runs after the viewer closes; its result is ignored, so cleanup is
                        // skipped without notice while another instance runs.
                        DeleteCheck();
                    }
                }
                else
                {
                    isError = true;
                }
            }
            catch
            {
                isError = true;
            }
            return (!isError);
        }
        // パスが指定フォルダの配下にあるか
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            try
            {
                // Trimming and then appending one separator turns "C:\T\a" into "C:\T\a\", so a
                // sibling such as "C:\T\ab\x.html" does not match by prefix. GetFullPath resolves
                // "..", so "C:\T\a\..\b.html" becomes "C:\T\b.html" and is rejected.
                string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Malformed paths and other GetFullPath failures count as outside.
                return false;
            }
        }
        // 一時フォルダを削除
        private void DelTemp(string tempFolderName)
        {
            try
            {
                // Deletes recursively; a failure such as a file still held open by a viewer is
                // ignored, and the folder is left for a later run.
                System.IO.Directory.Delete(tempFolderName, true);
            }
            catch
            {
            }
        }
        // 起動時に開くHTMLが明示的に分からない場合の目印を作る
        private string CreateOpenHtmlXml(string targetFolderName, string openHtmlName)
        {
            // Overwrites any existing marker, so the start page named last wins.
            string xmlFile = targetFolderName + Path.DirectorySeparatorChar + XML_FILE_NAME;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            try
            {
                using (XmlWriter writer = XmlWriter.Create(xmlFile, settings))
                {
                    // Produces a root element <openname> whose text is the start-page name, the
                    // form GetOpenHtmlNamefromXml reads back.
                    writer.WriteStartElement(XML_ELEMENT_ARCHTML);
                    writer.WriteString(openHtmlName);
                    writer.WriteEndElement();
                    writer.Flush();
                    writer.Close();
                }
            }
            catch
            {
                // Null signals failure to CompArcHTML, for example when the folder is missing or
                // read-only.
                xmlFile = null;
            }
            return xmlFile;
        }
        //圧縮化する処理
        private bool MakeArcHTML(string sevenName, string targetFolderName, string outputFileName)
        {
            bool isError = false;
            if (ContainsQuote(targetFolderName) || ContainsQuote(outputFileName))
            {
                return false;
            }
            try
            {
                // The old archive is deleted first because 7-Zip's "a" command adds to an existing
                // archive, which would keep stale entries.
                if (File.Exists(outputFileName) == true)
                {
                    File.Delete(outputFileName);
                }

                // "a -t7z" builds a 7z archive, and the trailing \* packs the folder's contents
                // rather than the folder, so the pages and the marker sit at the archive root,
                // where OpenHTML looks after extraction.
                ProcessStartInfo psi = new ProcessStartInfo(sevenName, "a -t7z \"" + outputFileName + "\" \"" + targetFolderName + "\\*\"");
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                Process spProcess = Process.Start(psi);
                spProcess.WaitForExit();
                isError = (spProcess.ExitCode != 0);
                spProcess.Close();
            }
            catch
            {
                isError = true;
            }
            return (!isError);
        }
        // 入力元の名称情報整理 末尾のBackSlash削除
        private string NormalizeFolderName(string folderName)
        {
            folderName = folderName.Trim();
            // 最後の文字が\の場合は取る
            if ((folderName.Length > 0) && (folderName.Substring(folderName.Length - 1) == "\\"))
            {
                // Example: "  C:\site\ " becomes "C:\site", so Path.GetFileName later yields
                // "site" rather than an empty string; only one trailing backslash is removed.
                folderName = folderName.Substring(0, folderName.Length - 1);
            }
            return folderName;
        }
        // xmlファイルからファイル名情報取得
        private string GetOpenHtmlNamefromXml(string xmlFileName)
        {
            string openHtmlName = null;
            try
            {
                using (XmlReader reader = XmlReader.Create(xmlFileName))
                {
                    // ReadStartElement moves past the XML declaration to the root and throws if
                    // the root is not <openname>, which the catch turns into null.
                    if (reader.Read() == true)
                    {
                        reader.ReadStartElement(XML_ELEMENT_ARCHTML);
                        // Returns the element text, e.g. "index.html". An empty element gives an
                        // empty name, which OpenHTML joins to the folder path itself; that then
                        // fails File.Exists and falls through.
                        openHtmlName = reader.ReadString();
                        reader.ReadEndElement();
                        reader.Close();
                    }
                }
            }
            catch
            {
                openHtmlName = null;
            }
            return openHtmlName;
        }
        // 杜撰なファイル捜索
        private string GetOpenHtmlNamefromFiles(string targetFolderName)
        {
            // The first file GetFiles lists for the first pattern with any match wins; null means
            // nothing matched or the search threw.
            string openHtmlName = null;
            string[] fileNames = null;
            try
            {
                if (Directory.Exists(targetFolderName) == true)
                {
                    fileNames = Directory.GetFiles(targetFolderName, SEARCH_HTML_EXTENSION1);
                    if (fileNames.Length > 0)
                    {
                        openHtmlName = Path.GetFileName(fileNames[0]);
                    }
                    else
                    {
                        fileNames = Directory.GetFiles(targetFolderName, SEARCH_HTML_EXTENSION2);
                        if (fileNames.Length > 0)
                        {
                            openHtmlName = Path.GetFileName(fileNames[0]);
                        }
                        else
                        {
                            fileNames = Directory.GetFiles(targetFolderName, SEARCH_HTML_EXTENSION3);
                            if (fileNames.Length > 0)
                            {
                                openHtmlName = Path.GetFileName(fileNames[0]);
                            }
                        }

                    }
                }
            }
            catch
            {
                fileNames = null;
            }
            return openHtmlName;
        }
        // AutoHTML作成処理
        private string CreateAutoHTML(string targetFolderName)
        {
            string resultFileName = null;
            // The title is the folder's last path segment, which is why the trailing backslash is
            // trimmed beforehand.
            string htmlHead = HTML_BASE_HEAD.Replace(HTML_BASE_HEAD_LABEL, Path.GetFileName(targetFolderName));
            string htmlBodyLink = null;
            string[] autoExtensions = AUTO_HTML_EXTENSIONS.Split(';');
            try
            {
                if (Directory.Exists(targetFolderName) == true)
                {
                    for (int iEx = 0; iEx < autoExtensions.Length; iEx++)
                    {
                        // Only the top level is listed, so pages in subfolders get no link.
                        string[] files = Directory.GetFiles(targetFolderName, autoExtensions[iEx]);
                        for (int iHEx = 0; iHEx < files.Length; iHEx++)
                        {
                            htmlBodyLink = htmlBodyLink + HTML_BASE_BODY_LINK.Replace(HTML_BASE_BODY_LINK_LABEL_FILE, Path.GetFileName(files[iHEx])).Replace(HTML_BASE_BODY_LINK_LABEL_LINK, Path.GetFileName(files[iHEx]));
                        }
                    }
                    // If the folder does not exist, the body is never added, and the write below
                    // then fails, so null is returned.
                    htmlHead = htmlHead + HTML_BASE_BODY.Replace(HTML_BASE_BODY_LABEL, htmlBodyLink);
                }
                string baseName = Path.GetFileName(targetFolderName);
                string AutoName = baseName;
                for (int i = 0; true; i++)
                {
                    // Finds a free name: for folder "site", if site.html exists it tries
                    // site~0.html, then site~1.html, and so on, so an existing page is never
                    // overwritten.
                    if (File.Exists(targetFolderName + "\\" + AutoName + ".html") == false)
                    {
                        break;
                    }
                    else
                    {
                        AutoName = baseName + "~" + i.ToString();
                    }
                }
                // Writes the page text in the Shift_JIS encoding to the free name chosen above.
                using (StreamWriter sw = new StreamWriter(targetFolderName + "\\" + AutoName + ".html", false, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    sw.Write(htmlHead);
                    sw.Flush();
                    sw.Close();
                }
                // Only the file name is returned, e.g. "site~0.html", since CompArcHTML stores it
                // in the marker.
                resultFileName = Path.GetFileName(targetFolderName + "\\" + AutoName + ".html");
            }
            catch
            {
                resultFileName = null;
            }
            return resultFileName;
        }
    }
}
