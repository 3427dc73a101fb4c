/*
 * Runs a directory copy job from the command line. The first two arguments are the source and
 * destination, and the remaining options are separated by " /". Option parsing fills static fields
 * and local flags, checks rules about which options may be combined, builds a FilesFilter and an
 * Options object, and then runs exactly one CopyProcess action. Afterwards it prints and logs the
 * CopyProcess static counters, can email the same summary over SMTP with the log attached, and
 * finally closes the log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Security;
using System.Security.Principal;


namespace Copyer
{
    class Program
    {          
        /// <summary>
        /// Set once a LOG: option has created the log. Every later Logger.WriteLog call is guarded
        /// by this flag.
        /// </summary>
        static private bool   p_log = false;
        static private bool   p_sec = false;
        /// <summary>
        /// Passed to Logger.CreateLog. It is 0 unless LOGLEN supplies a number.
        /// </summary>
        static private int    p_sizelog = 0;
        static private string XF_str = "";
        static private string XD_str = "";
        static private string IF_str = "";
        static private string ID_str = "";
        /// <summary>
        /// The value -1 means "not given". A later check rejects the run when both minage and
        /// maxage differ from -1.
        /// </summary>
        static private int    minage = -1;
        static private int    maxage = -1;
        static private string CH = "";
        static private bool   p_logapp = false;

        /// <summary>
        /// Splits the text after the first colon into tokens. Text outside double quotes is split
        /// on spaces, and each quoted run is kept as one token. For example, SMTP:host 25 "a b"
        /// gives host, 25 and "a b", so index 3 returns "a b". If there is no colon, the whole
        /// string is tokenised, including the option name.
        /// </summary>
        static string GetArg(string st, int index)
        {
            List<string> lst = new List<string>();
            string value = st;
            if (st.IndexOf(':') != -1)
            {
                value = st.Substring(st.IndexOf(':') + 1);
            }


            // Splitting on the quote character makes every odd-indexed piece the inside of a
            // quoted run, which is why only even pieces are split further on spaces.
            string[] args = value.Split('"');
            for (int ii = 0; ii < args.Count(); ii++)
            {
                if (ii % 2 == 0)
                {
                    char[] sepDel = { ' ' };
                    string[] str = args[ii].Split(sepDel, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < str.Count(); i++)
                    {
                        lst.Add(str[i]);
                    }
                }
                else
                {
                    lst.Add(args[ii]);
                }
            }

            // An index of -1 joins all tokens with no separator. For example, "x y" "z" yields
            // "xyz".
            if(index == -1)
            {
                string res = "";            
                for (int i = 0; i < lst.Count(); i++)
                    res += lst[i];

                return res;
            }
            // The index is 1-based, and an index past the last token returns "". For example,
            // three tokens with index 4 gives "".
            if (lst.Count() > index - 1)
                return lst[index - 1];
            else
                return "";
        }

        [STAThread]
        static void Main(string[] args)
        {
            bool   bsmtp = false;
            string mailSubject = "";
            Options optP = new Options();

            // Help is printed when there are no arguments, when any argument is "/?", or when
            // fewer than two arguments are given.
            if (args.Length == 0)
            {
                PrintHelpNew();
                return;
            }
            if(args.Length > 0)
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "/?")
                {
                    PrintHelpNew();
                    return;
                }
            }

            if (args.Length < 2)
            {
                PrintHelpNew();
                return;
            }

            // Options are recovered from the raw command line instead of from args, so spaces and
            // quotes inside an option value stay together. The first command-line argument plus
            // one separator character is cut off.
            String[] arguments = Environment.GetCommandLineArgs();
            string res = Environment.CommandLine.Substring(arguments[0].Length + 1);
            // For example, src dst /MIR /LOG:"c:\l.txt" splits into "src dst", "MIR" and
            // LOG:"c:\l.txt". The first piece is skipped, because the source and destination come
            // from args, which are already unquoted.
            string[] options = res.Split(new string[] {" /"}, StringSplitOptions.None);

            List<string> Largs = new List<string>();
            Largs.Add(args[0]);
            Largs.Add(args[1]);
            for (int i = 1; i < options.Count(); i++)
            {
                Largs.Add(options[i]);
            }

            for (int i = 0; i < Largs.Count; i++)
                Largs[i] = Largs[i].Trim();

            // At least one option must follow the source and destination.
            if (Largs.Count < 3)
            {
                PrintHelpNew();
                return;
            }

            if(InvalidatePath(Largs[0], Largs[1]) == true)
            {
                return;
            }

            // Here the action names must match the whole option text, ignoring case. Exactly one
            // of COPYALL, MIR, MOVE or DIR is allowed, so both "/MIR /DIR" and no action at all
            // are rejected.
            int flagAction = 0;
            for (int i = 2; i < Largs.Count; i++)
            {
                if ((Largs[i].ToUpper() == "COPYALL") || (Largs[i].ToUpper() == "MIR") ||
                        (Largs[i].ToUpper() == "MOVE") || (Largs[i].ToUpper() == "DIR"))
                    flagAction++;
            }

            if (flagAction != 1)
            {
                Console.WriteLine("  Error in global parameters!");
                return;
            }

            // LOGAPP and LOGLEN are read in an earlier pass because Logger.CreateLog needs them
            // when LOG: is handled. Because of this, their position on the command line does not
            // matter.
            for (int i = 2; i < Largs.Count; i++)
            {
                if (Largs[i].ToUpper().IndexOf("LOGAPP") == 0)
                {
                    p_logapp = true;
                    continue;
                }
                if (Largs[i].ToUpper().IndexOf("LOGLEN") == 0)
                {
                    try
                    {
                        p_sizelog = Int32.Parse(GetArg(Largs[i], 1));
                    }
                    catch
                    {
                        Console.WriteLine("  Error in parameter LOGLEN!");
                        return;
                    }
                }
            }

            // LOGLEVEL also has to be known before LOG: is handled. A value that is not an
            // unsigned number is silently ignored, and the Options default is kept.
            for (int i = 2; i < Largs.Count; i++)
            {
                if (Largs[i].ToUpper().IndexOf("LOGLEVEL") == 0)
                {
                    string levelText = GetArg(Largs[i], 1);
                    uint level;
                    if (UInt32.TryParse(levelText, out level))
                        optP.SetLogLevel(level);
                }
            }

            bool mirFlag = false;
            bool copyAllFlag = false;
            bool chFlag = false;
            bool vssFlag = false; bool vssFlagForce = false;

            // The remaining options are matched by prefix, and the first test that matches wins,
            // so the order matters. MAXAGE and MINAGE are tested before MIR, and COPYALL before
            // CH. LOG: includes the colon so that LOGAPP, LOGLEN and LOGLEVEL fall through without
            // matching.
            for (int i = 2; i < Largs.Count; i++)
            {
                if (Largs[i].ToUpper().IndexOf("LOG:") == 0)
                {
                    p_log = true;
                    if (Logger.CreateLog(GetArg(Largs[i], 1), p_logapp, p_sizelog, optP.GetLogLevel(),false) == false)
                        return;

                    string cmdToLog = Environment.CommandLine;
                    // Hides the SMTP arguments in the logged command line. Everything from the
                    // first colon after " /SMTP" up to the next " /" becomes "***". For example,
                    // /SMTP:host 25 a@b c@d secure user pw /MIR is logged as /SMTP:*** /MIR.
                    int smtpPos = cmdToLog.ToUpper().IndexOf(" /SMTP");
                    if (smtpPos != -1)
                    {
                        int nextPos = cmdToLog.IndexOf(" /", smtpPos + 2);
                        int colonPos = cmdToLog.IndexOf(':', smtpPos);
                        // Masking happens only when the colon belongs to the SMTP option itself,
                        // that is, before the next option or with no next option.
                        if ((colonPos != -1) && ((nextPos == -1) || (colonPos < nextPos)))
                            cmdToLog = cmdToLog.Substring(0, colonPos + 1) + "***" + ((nextPos != -1) ? cmdToLog.Substring(nextPos) : "");
                    }
                    Logger.WriteLog("=== Start Command: " + cmdToLog, Logger.MESSAGE_LEVEL_RESULTS);
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("XF") == 0)
                {
                    XF_str = GetArg(Largs[i], -1);
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("XD") == 0)
                {
                    XD_str = GetArg(Largs[i], -1);
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("ID") == 0)
                {
                    ID_str = GetArg(Largs[i], -1);
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("IF") == 0)
                {
                    IF_str = GetArg(Largs[i], -1);
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("MAXAGE") == 0)
                {
                    try
                    {
                        maxage = Int32.Parse(GetArg(Largs[i], 1));
                        continue;
                    }
                    catch
                    {
                        Console.WriteLine("  Error in parameter maxage!");
                        return;
                    }
                }
                else
                if (Largs[i].ToUpper().IndexOf("MINAGE") == 0)
                {
                    try
                    {
                        minage = Int32.Parse(GetArg(Largs[i], 1));
                        continue;
                    }
                    catch
                    {
                        Console.WriteLine("  Error in parameter minage!");
                        return;
                    }
                }
                else
                if (Largs[i].ToUpper().IndexOf("MIR") == 0)
                {
                    mirFlag = true;
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("COPYALL") == 0)
                {
                    copyAllFlag = true;
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("CH") == 0)
                {
                    // Token 1 is required. If it is empty, the run stops before any copying.
                    CH = GetArg(Largs[i], 1);
                    if(CH == "")
                    {
                        Console.WriteLine("CH option require argument, exiting");
                        if (p_log == true)
                            Logger.WriteLog("CH option require argument, exiting", Logger.MESSAGE_LEVEL_ERROR);                        
                        return ;
                    }
                    chFlag = true;
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("SEC") == 0)
                {
                    p_sec = true;
                    // SEC stops the run unless CopyProcess reports that the process has
                    // administrator rights.
                    if (CopyProcess.IsUserAdministrator() == false)
                    {
                        Console.WriteLine("SEC option requires application to run with Admin privilege, exiting");
                        return;
                    }
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("DATE") == 0)
                {
                    optP.EnableCloneTimeStamp();
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("FL") == 0)
                {
                    // FL and VSSONLY both store the result of InitializeShadowInterface in
                    // CopyProcess.verWindows. The check further down rejects having both.
                    CopyProcess.verWindows = CopyProcess.InitializeShadowInterface();
                    vssFlag = true;
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("VSSONLY") == 0)
                {
                    CopyProcess.verWindows = CopyProcess.InitializeShadowInterface();
                    optP.EnableVSSOnly();
                    vssFlagForce = true;
                    continue;
                }
                else
                if (Largs[i].ToUpper().IndexOf("MAILSUBJECT") == 0)
                {
                    mailSubject = GetArg(Largs[i], 1);
                    continue;

                }
                else
                if ((Largs[i].ToUpper().IndexOf("SMTP") == 0) || (Largs[i].ToUpper().IndexOf("SMTPLOG") == 0))
                {
                    bsmtp = true;
                    continue;
                }
            }

            // A mail subject without an SMTP option is treated as an error and stops the run.
            if ((bsmtp == false) && (mailSubject != ""))
            {
                Console.WriteLine("MailSubject must be used in conjunction with /smtp or /smtplog,  exiting.");
                if (p_log == true)
                    Logger.WriteLog("MailSubject must be used in conjunction with /smtp or /smtplog,  exiting.", Logger.MESSAGE_LEVEL_ERROR);
                return;
            }

            if (vssFlagForce == true)
            {
                if (vssFlag == true)
                {
                    Console.WriteLine("Both VSSONLY and FL options are enabled. That is not supported, exiting.");
                    if (p_log == true)
                        Logger.WriteLog("Both VSSONLY and FL options are enabled. That is not supported, exiting.", Logger.MESSAGE_LEVEL_ERROR);
                    return;
                }
            }

            if ((maxage != -1) && (minage != -1))
            {
                Console.WriteLine("Maxage and minage can't exist together, exiting");
                if (p_log == true)
                    Logger.WriteLog("Maxage and minage can't exist together, exiting", Logger.MESSAGE_LEVEL_ERROR);
                return;

            }


            // The filter is built from the collected strings and ages. Its IsOk check runs only
            // after the rules below have passed.
            FilesFilter fltr = new FilesFilter(XF_str, XD_str, IF_str, ID_str, maxage, minage);

            // Supplying any of XF, XD, IF or ID stops the run here with a notice.
            if ((XF_str != "") || (IF_str != "") ||
                    (XD_str != "") || (ID_str != "") )
            {
                Console.WriteLine("!!! XF/IF/XD These options are disabled since you are using a trial version.");
                return;
            }

            if ((XF_str != "") && (IF_str != ""))
            {
                Console.WriteLine("Both XF and IF options are enabled. That is not supported, exiting.");
                if (p_log == true)
                    Logger.WriteLog("Both XF and IF options are enabled. That is not supported, exiting.", Logger.MESSAGE_LEVEL_ERROR);
                return;
            }

            // MIR cannot be combined with COPYALL or with CH.
            if (mirFlag == true)
            {
                if (copyAllFlag == true)
                {
                    Console.WriteLine("MIR is not supported with COPYALL, exiting.");
                    if (p_log == true)
                        Logger.WriteLog("MIR is not supported with COPYALL, exiting.", Logger.MESSAGE_LEVEL_ERROR);
                    return;
                }
            }

            if (mirFlag == true)
            {
                if (chFlag == true)
                {
                    Console.WriteLine("MIR is not supported with CH, exiting.");
                    if (p_log == true)
                        Logger.WriteLog("MIR is not supported with CH, exiting.", Logger.MESSAGE_LEVEL_ERROR);
                    return;
                }
            }

            if (fltr.IsOk() == false)
            {
                Console.WriteLine("Error in setting up file/dirs filter."+fltr.GetError());
                if (p_log == true)
                    Logger.WriteLog("Error in setting up file/dirs filter." + fltr.GetError(), Logger.MESSAGE_LEVEL_ERROR);
                return;
            }

            if (optP.IsOk() == false)
            {
                Console.WriteLine("Error in setting up options." + optP.GetError());
                if (p_log == true)
                    Logger.WriteLog("Error in setting up options." + optP.GetError(), Logger.MESSAGE_LEVEL_ERROR);
                return;
            }

            // Console.Read blocks on standard input before any copying starts, so an unattended
            // run needs input available.
            Console.WriteLine("!!!   Please note that the trial version will copy only 5 files from every folder. Full version is not restricted to any limits.");
            Console.WriteLine("Press any key for continue...");
            Console.Read();

            DateTime starttime = DateTime.Now;
            // Runs the first action option found by prefix, in command-line order, and then leaves
            // the loop.
            for (int i = 2; i < Largs.Count; i++)
            {
                if (Largs[i].ToUpper().IndexOf("COPYALL") == 0)
                {
                    // CountFileInDir fills CopyProcess.countFile. step is 100 divided by that
                    // count using integer division, so 40 files gives 2 and 250 files gives 0. The
                    // guard avoids a division by zero on an empty tree.
                    CopyProcess.CountFileInDir(Largs[0], ref CopyProcess.countFile);
                    if (CopyProcess.countFile != 0)
                        CopyProcess.step = 100 / CopyProcess.countFile;
                    CopyProcess.CopyAll(Largs[0], Largs[1], p_log, fltr, p_sec, CH, optP, true);
                    break;
                }
                else
                    if (Largs[i].ToUpper().IndexOf("MIR") == 0)
                    {
                        CopyProcess.CountFileInDir(Largs[0], ref CopyProcess.countFile);
                        if (CopyProcess.countFile != 0)
                            CopyProcess.step = 100 / CopyProcess.countFile;
                        // MIR copies with CH fixed to "STAO" when SEC is set and "TA" otherwise,
                        // and then calls SyncAll with the source passed twice.
                        CopyProcess.CopyAll(Largs[0], Largs[1], p_log, fltr, p_sec, (p_sec == true) ? ("STAO") : ("TA"), optP, true);
                        CopyProcess.SyncAll(Largs[0], Largs[1], Largs[0], p_log, fltr);
                        break;
                    }
                    else
                        if (Largs[i].ToUpper().IndexOf("MOVE") == 0)
                        {
                            // MOVE returns before the summary, the SMTP step and the final log
                            // close.
                            Console.WriteLine("!!! Move option is disabled since you are using a trial version.");
                            return;
                    }
                    else
                            if (Largs[i].ToUpper().IndexOf("DIR") == 0)
                            {
                                CopyProcess.CopyDirOnly(Largs[0], Largs[1], fltr, p_log, p_sec, optP, true);
                                break;
                            }
            }

            Console.WriteLine();

            DateTime stoptime = DateTime.Now;
            TimeSpan ts = stoptime - starttime;

            Console.WriteLine("Copy started at: " + starttime.ToLongTimeString());
            Console.WriteLine("Copy finished at: " + stoptime.ToLongTimeString());
            Console.WriteLine("Total directory count: " + CopyProcess.totalDir.ToString());
            Console.WriteLine("Total files processed: " + CopyProcess.allFiles);
            Console.WriteLine("Total files copied: " + CopyProcess.copyFiles);
            Console.WriteLine("Total files Skipped: " + CopyProcess.skipFiles);
            Console.WriteLine("Total files Delete: " + CopyProcess.delFiles);
            Console.WriteLine("Total Dir Delete: " + CopyProcess.delFolders);
            Console.WriteLine("Total errors: " + CopyProcess.errorFiles);
            Console.WriteLine("Total copied: " + ConvertBytesToShow(CopyProcess.bytesAll));
            // Cuts the last four characters of the TimeSpan text. For example, 00:01:05.1234567
            // becomes 00:01:05.123.
            Console.WriteLine("Elapsed time: " + ts.ToString().Substring(0, ts.ToString().Length - 4));

            if (p_log == true)
            {
                // The summary is written at MESSAGE_LEVEL_ERROR, the same level used for the error
                // messages above.
                Logger.WriteLog("Copy started at: " + starttime.ToLongTimeString(), Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Copy finished at: " + stoptime.ToLongTimeString(), Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Total directory count: " + CopyProcess.totalDir.ToString(), Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Total files processed: " + CopyProcess.allFiles, Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Total files copied: " + CopyProcess.copyFiles, Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Total files Skipped: " + CopyProcess.skipFiles, Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Total files Delete: " + CopyProcess.delFiles, Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Total Dir Delete: " + CopyProcess.delFolders, Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Total errors: " + CopyProcess.errorFiles, Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Total copied bytes: " + ConvertBytesToShow(CopyProcess.bytesAll), Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Elapsed time: " + ts.ToString().Substring(0, ts.ToString().Length - 4), Logger.MESSAGE_LEVEL_ERROR);
                Logger.WriteLog("Done!!!", Logger.MESSAGE_LEVEL_ERROR);
            }

            // Becomes true once the log has been closed so it can be attached. After that, the
            // error path and the final close leave the log alone.
            bool logSent = false;

            for (int i = 2; i < Largs.Count; i++)
            {
                // Only the first SMTP or SMTPLOG option is used, because every path through this
                // block ends with a break.
                if ((Largs[i].ToUpper().IndexOf("SMTP") == 0) || (Largs[i].ToUpper().IndexOf("SMTPLOG") == 0))
                {
                    bool logPush = false;
                    if (Largs[i].ToUpper().IndexOf("SMTPLOG") == 0)
                        logPush = true;

                    // The tokens are 1 host, 2 port, 3 from, 4 to, 5 security, 6 user and 7
                    // password. If token 7 is missing, at least token 4 must be present. For
                    // example, host 25 a@b c@d passes the check and sends without credentials.
                    string check = GetArg(Largs[i], 7);
                    if (check == "")
                    {
                        check = GetArg(Largs[i], 4);
                        if (check == "")
                        {
                            if (p_log == true)
                                Logger.WriteLog("Not enough information for SMTP command", Logger.MESSAGE_LEVEL_ERROR);

                            Console.WriteLine("Not enough information for SMTP command");
                            break;
                        }
                    }
                    try
                    {
                        // An invalid address from MailAddress or a non-numeric port from int.Parse
                        // throws, and the catch below reports it.
                        MailAddress from = new MailAddress(GetArg(Largs[i], 3));
                        MailAddress to = new MailAddress(GetArg(Largs[i], 4));

                        string security = GetArg(Largs[i], 5);
                        bool bSSL = false;
                        // SSL is enabled only when token 5 is exactly "secure". The comparison is
                        // case-sensitive.
                        if (security == "secure")
                            bSSL = true;

                        string mailUser = GetArg(Largs[i], 6);

                        string mailPassword = GetArg(Largs[i], 7);

                        if (mailSubject.Trim() == "")
                            mailSubject = "RenneRex Job Completed";

                        string body = "From:" + Largs[0] + Environment.NewLine;
                        body += "To: " + Largs[1] + Environment.NewLine;
                        body += "Copy started at: " + starttime.ToLongTimeString() + Environment.NewLine;
                        body += "Copy finished at: " + stoptime.ToLongTimeString() + Environment.NewLine;
                        body += "Total directory count: " + CopyProcess.totalDir.ToString() + Environment.NewLine;
                        body += "Total files processed: " + CopyProcess.allFiles + Environment.NewLine;
                        body += "Total files copied: " + CopyProcess.copyFiles + Environment.NewLine;
                        body += "Total files Skipped: " + CopyProcess.skipFiles + Environment.NewLine;
                        body += "Total files Delete: " + CopyProcess.delFiles + Environment.NewLine;
                        body += "Total Dir Delete: " + CopyProcess.delFolders + Environment.NewLine;
                        body += "Total errors: " + CopyProcess.errorFiles + Environment.NewLine;
                        body += "Total copied: " + ConvertBytesToShow(CopyProcess.bytesAll) + Environment.NewLine;
                        body += "Elapsed time: " + ts.ToString().Substring(0, ts.ToString().Length - 4) + Environment.NewLine;


                        SmtpClient smtp;
                        // Credentials are set only when a user name is given. Otherwise
                        // UseDefaultCredentials stays false and no credentials are sent.
                        if (mailUser != "")
                        {
                            smtp = new SmtpClient
                            {
                                Host = GetArg(Largs[i], 1),
                                Port = int.Parse(GetArg(Largs[i], 2)),
                                EnableSsl = bSSL,
                                DeliveryMethod = SmtpDeliveryMethod.Network,
                                UseDefaultCredentials = false,
                                Credentials = new System.Net.NetworkCredential(mailUser, mailPassword)
                            };
                        }
                        else
                        {
                            smtp = new SmtpClient
                            {
                                Host = GetArg(Largs[i], 1),
                                Port = int.Parse(GetArg(Largs[i], 2)),
                                EnableSsl = bSSL,
                                DeliveryMethod = SmtpDeliveryMethod.Network,
                                UseDefaultCredentials = false
                            };
                        }

                        using (MailMessage message = new MailMessage(from, to)
                        {
                            Subject = mailSubject,
                            Body = body
                        })
                        {
                            try
                            {
                                if (p_log == true)
                                {
                                    if (logPush == true)
                                        if (Logger.GetLogSize() < 1024 * 1024)
                                        {
                                            Logger.CloseLog();
                                            // logSent is set before Send, so even if sending
                                            // fails, nothing writes to or closes the already
                                            // closed log again.
                                            logSent = true;
                                            Attachment att = new Attachment(Logger.GetLogPath());                                                                                          
                                            message.Attachments.Add(att);                                        
                                        }                                        
                                }
                                smtp.Send(message);
                            }
                            finally
                            {
                                // The client is disposed whether or not Send throws. The using
                                // block disposes the message, and with it the attachment.
                                smtp.Dispose();
                            }
                        }
                    }
                    catch (Exception EE)
                    {
                        Console.WriteLine("Error sending email:  " + EE.Message);
                        if ((p_log == true) && (logSent == false))
                            Logger.WriteLog("Error sending email: " + EE.Message, Logger.MESSAGE_LEVEL_ERROR);

                    }
                    break;
                }
            }

            Console.WriteLine("Done!!!");
            Console.WriteLine();

            // The log is closed here unless it was already closed for the attachment.
            if ((p_log == true) && (logSent == false))
                Logger.CloseLog();
        }



        static void PrintHelpNew()
        {
            Console.WriteLine(RENNEREX.Properties.Resources.TrialVersion);
            return;
        }

        /// <summary>
        /// Builds a string with one copy of c for each column of the console window and writes it
        /// without a newline.
        /// </summary>
        static void InsertConsoleLine(char c)
        {
            string conL = "";
            for (int i = 0; i < Console.WindowWidth; i++)
                conL += c;
            Console.Write(conL);
        }

        /// <summary>
        /// Returns true when the paths are unusable, and prints the reason. The destination is
        /// checked for invalid path characters plus '*' and '?', but only when the source exists.
        /// </summary>
        static bool InvalidatePath(string dirFrom, string dirTo)
        {
            char[] invalidChars = new char[Path.GetInvalidPathChars().Length + 2];
            Path.GetInvalidPathChars().CopyTo(invalidChars, 0);
            invalidChars[Path.GetInvalidPathChars().Length] = '*';
            invalidChars[Path.GetInvalidPathChars().Length + 1] = '?';

            if (Directory.Exists(dirFrom) == true)
                if (dirTo.IndexOfAny(invalidChars) != -1)
                {
                    Console.WriteLine("   Error in path Source or Destination!");
                    return true;
                }

            // Compares the paths as typed, ignoring case, without normalising them. For example,
            // "C:\Data" and "c:\data" are rejected as equal.
            if (dirFrom.ToUpper() == dirTo.ToUpper())
            {
                Console.WriteLine("   Error Source = Destination!");
                return true;
            }

            if (Directory.Exists(dirFrom) == false)
            {
                Console.WriteLine("   Error Source not exists!");
                return true;
            }

            return false;
        }


        static string ConvertBytesToShow(long bytes)
        {
            // The byte count is converted to megabytes. Anything above 1000 MB is shown in GB. For
            // example, 1,610,612,736 bytes is 1536 MB and shows as "1.50GB", while 1010 MB shows
            // as "0.99GB".
            double fByte = bytes / 1024.0f / 1024.0f;
            if (fByte > 1000)
            {
                return String.Format("{0:0.00}GB", (fByte / 1024.0));
            }
            else
                return String.Format("{0:0.00}MB", fByte);

        }

        /// <summary>
        /// Returns the absolute path when DirectoryInfo accepts the input. If the constructor
        /// throws, the input is returned unchanged.
        /// </summary>
        static string CheckParameterFolder(string pathFolder)
        {
            try
            {
                DirectoryInfo dr = new DirectoryInfo(pathFolder);
                return dr.FullName;
            }
            catch (Exception ee)
            {
                return pathFolder;
            }
        }
    }
}
