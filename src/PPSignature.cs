/*
 * Wraps a native signature library through P/Invoke and decides how a signature image reaches the
 * application named by a TargetAPId. An instance holds the service id that Init gets from
 * PPSig_Initial, so Init must succeed before SendTransparentSignature and Uninit, which pass that
 * id back. The static SendImage either puts the image on the clipboard and sends paste keystrokes,
 * or pads it with ImageDrawUtil, writes a temporary PNG and hands its path to the native library.
 * The static helpers classify ids and map them to display titles without touching native state.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace GarnoBex
{
    /// <summary>
    /// Each instance owns one native service id; the static members need no instance.
    /// </summary>
    public class PPSignature
    {
        #region --- Definition ---
        /// <summary>
        /// Members after TID_UNKNOWN take consecutive implicit values starting at 1, and
        /// SendTransparentSignature casts the native int return into this enum. Inserting or
        /// reordering members therefore changes which member each returned integer maps to.
        /// </summary>
        public enum TargetAPId
        {
            TID_UNKNOWN = 0,

            TID_MSWORD,
            TID_MSEXCEL,
            TID_MSPOWERPOINT,
            TID_MSOUTLOOK,
            TID_MSONENOTE,
            TID_MSPAINT,
            TID_MSSTICKYNOTES,

            TID_ACROBAT_PDF_READER,
            TID_ACROBAT_PDF_READER_V11_0x_SIGN_WITH_CERT,
            TID_ACROBAT_PDF_READER_DC,
            TID_FOXIT_PDF_READER,

            TID_OPENOFFICE,

            TID_LINE,
            TID_QQ,
            TID_WECHAT,
            TID_FBMESSENGER,
            TID_SKYPE,
            TID_WHATSAPP,
            TID_LINE_CHROME_APP,
            TID_KAKAOTALK,
            TID_VIBER,
            TID_NIMBUZZ,

            TID_METROAPP,
            TID_EVERNOTE,
            TID_FBCHAT,

            TID_FOXIT_PDF_J_READER,
            TID_ACROBAT_PDF_READER_DC_IN_FILLSIGN_VIEW,
            TID_WHATSAPP_APP,
            TID_ACROBAT_PDF_READER_DC_SIGDLG,

            TID_ADOBE_DOCUMENT_CLOUD,
            TID_ADOBE_DOCUMENT_CLOUD_DLG            
        };

        /// <summary>
        /// Zero means no error and each failure member is negative.
        /// </summary>
        public enum FoxitPDFRdr_ErrorID
        {
            FIPDFR_EID_NOERROR = 0,
            FIPDFR_EID_GetFolderPath = -1,
            FIPDFR_EID_AccessibleObjectFromWindow = -2,
            FIPDFR_EID_UserAbortOrWaitingTimeExpired = -3,
            FIPDFR_EID_FindOpenFileDlgOpenFileButton = -4
        };

        /// <summary>
        /// Uses the same codes -1 to -4 as the enum above and adds -5 to -7.
        /// </summary>
        public enum AcrobatPDFRdr_ErrorID
        {
            ABPDFR_EID_NOERROR = 0,
            ABPDFR_EID_GetFolderPath = -1,
            ABPDFR_EID_AccessibleObjectFromWindow = -2,
            ABPDFR_EID_UserAbortOrWaitingTimeExpired = -3,
            ABPDFR_EID_FindOpenFileDlgOpenFileButton = -4,
            ABPDFR_EID_NotFoundV11Dot0xPlaceSignatureDlg = -5,
            ABPDFR_EID_ONLY_SUPPORT_V11Dot0xAndAboveVersion = -6,
            ABPDFR_EID_NotSupportSignatureDueToSecuredPDF = -7
        };

        /// <summary>
        /// WM_USER is the start of the window-message range that Windows leaves for private use, so
        /// the two ids below are 0x0464 and 0x0465.
        /// </summary>
        private const UInt32 WM_USER = 0x0400;
        /// <summary>
        /// These are the default message ids that Init passes to PPSig_Initial along with the
        /// window handle.
        /// </summary>
        public const UInt32 UDM_CB_MSG_FOR_RX_FOCUS_APP = (WM_USER + 100);
        public const UInt32 UDM_CB_MSG_FOR_RX_SendTransSigImage = (WM_USER + 101);
        #endregion

        #region --- Member ---
        /// <summary>
        /// Stays zero until Init succeeds, and Init treats a zero id as failure.
        /// </summary>
        UInt32 g_uiServiceId;
        /// <summary>
        /// DllImport resolves this bare file name through the normal Windows DLL search, so the
        /// library must be on that search path.
        /// </summary>
        private const string strDllPath = "PPSignature.dll";
        #endregion

        #region --- User Interface ---
        /// <summary>
        /// The service id is passed by ref so the native side can write it. Init treats a return of
        /// 0 as failure.
        /// </summary>
        [DllImport(strDllPath, EntryPoint = "PPSig_Initial")]
        public static extern int PPSig_Initial(ref UInt32 uiServiceId, IntPtr hWnd, UInt32 uiMsgFocusApInfo, UInt32 uiMsgSendSignatureInfo);

        /// <summary>
        /// The path is marshalled as a UTF-16 string pointer; SendImage passes iAutoFit as 1 or 0.
        /// </summary>
        [DllImport(strDllPath, EntryPoint = "PPSig_SendTransparentSignature")]
        public static extern int PPSig_SendTransparentSignature(UInt32 uiServiceId, [MarshalAs(UnmanagedType.LPWStr)]string lpSignatureFile, int iAutoFit);

        [DllImport(strDllPath, EntryPoint = "PPSig_Uninitial")]
        public static extern void PPSig_Uninitial(UInt32 uiServiceId);
        #endregion

        /// <summary>
        /// True for exactly eleven ids; TID_FBCHAT and the other ids are not included.
        /// </summary>
        public static bool IsIMApp(TargetAPId id)
        {
            if (id == TargetAPId.TID_LINE ||
                id == TargetAPId.TID_LINE_CHROME_APP ||
                id == TargetAPId.TID_QQ ||
                id == TargetAPId.TID_WECHAT ||
                id == TargetAPId.TID_FBMESSENGER ||
                id == TargetAPId.TID_SKYPE ||
                id == TargetAPId.TID_WHATSAPP ||
                id == TargetAPId.TID_KAKAOTALK ||
                id == TargetAPId.TID_VIBER ||
                id == TargetAPId.TID_NIMBUZZ ||
                id == TargetAPId.TID_WHATSAPP_APP)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True for exactly six ids; TID_ACROBAT_PDF_READER_DC_SIGDLG and the two document-cloud
        /// ids are not included.
        /// </summary>
        public static bool IsPDFApp(TargetAPId id)
        {
            if (id == TargetAPId.TID_FOXIT_PDF_READER ||
                id == TargetAPId.TID_ACROBAT_PDF_READER_DC ||
                id == TargetAPId.TID_ACROBAT_PDF_READER_V11_0x_SIGN_WITH_CERT ||
                id == TargetAPId.TID_ACROBAT_PDF_READER ||
                id == TargetAPId.TID_FOXIT_PDF_J_READER ||
                id == TargetAPId.TID_ACROBAT_PDF_READER_DC_IN_FILLSIGN_VIEW)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns a display title; TID_UNKNOWN, TID_FBCHAT and the two document-cloud ids fall to
        /// the default and get an empty string. TID_ACROBAT_PDF_READER_DC_IN_FILLSIGN_VIEW and
        /// TID_WHATSAPP_APP share their titles with TID_ACROBAT_PDF_READER_DC and TID_WHATSAPP.
        /// </summary>
        public static string GetApplicationTitle(TargetAPId id)
        {
            string strTitle = "";
            switch (id)
            {
                case TargetAPId.TID_MSWORD:
                    strTitle = "Microsoft Word";
                    break;
                case TargetAPId.TID_MSEXCEL:
                    strTitle = "Microsoft Excel";
                    break;
                case TargetAPId.TID_MSPOWERPOINT:
                    strTitle = "Microsoft PowerPoint";
                    break;
                case TargetAPId.TID_MSOUTLOOK:
                    strTitle = "Microsoft Outlook";
                    break;
                case TargetAPId.TID_MSONENOTE:
                    strTitle = "Microsoft OneNote";
                    break;
                case TargetAPId.TID_MSPAINT:
                    strTitle = "Microsoft Painter";
                    break;
                case TargetAPId.TID_MSSTICKYNOTES:
                    strTitle = "Microsoft Sticky Notes";
                    break;
                case TargetAPId.TID_ACROBAT_PDF_READER:
                    strTitle = "Adobe Acrobat";
                    break;
                case TargetAPId.TID_ACROBAT_PDF_READER_V11_0x_SIGN_WITH_CERT:
                    strTitle = "Adobe PDF Reader v11.0x";
                    break;
                case TargetAPId.TID_ACROBAT_PDF_READER_DC:
                    strTitle = "Adobe Acrobat Reader DC";
                    break;
                case TargetAPId.TID_FOXIT_PDF_READER:
                    strTitle = "Foxit PDF Reader";
                    break;
                case TargetAPId.TID_OPENOFFICE:
                    strTitle = "Open Office";
                    break;
                case TargetAPId.TID_LINE:
                    strTitle = "Line App";
                    break;
                case TargetAPId.TID_QQ:
                    strTitle = "QQ";
                    break;
                case TargetAPId.TID_WECHAT:
                    strTitle = "WeChat App";
                    break;
                case TargetAPId.TID_FBMESSENGER:
                    strTitle = "Facebook Messenger";
                    break;
                case TargetAPId.TID_SKYPE:
                    strTitle = "Skype";
                    break;
                case TargetAPId.TID_WHATSAPP:
                    strTitle = "WhatsApp";
                    break;
                case TargetAPId.TID_LINE_CHROME_APP:
                    strTitle = "LINE Chrome app";
                    break;
                case TargetAPId.TID_KAKAOTALK:
                    strTitle = "KaKaoTalk";
                    break;
                case TargetAPId.TID_VIBER:
                    strTitle = "Viber";
                    break;
                case TargetAPId.TID_NIMBUZZ:
                    strTitle = "Nimbuzz";
                    break;
                case TargetAPId.TID_METROAPP:
                    strTitle = "App";
                    break;
                case TargetAPId.TID_EVERNOTE:
                    strTitle = "Evernote";
                    break;
                case TargetAPId.TID_FOXIT_PDF_J_READER:
                    strTitle = "Foxit J-Reader";
                    break;
                case TargetAPId.TID_ACROBAT_PDF_READER_DC_IN_FILLSIGN_VIEW:
                    strTitle = "Adobe Acrobat Reader DC";
                    break;
                case TargetAPId.TID_WHATSAPP_APP:
                    strTitle = "WhatsApp";
                    break;
                case TargetAPId.TID_ACROBAT_PDF_READER_DC_SIGDLG:
                    strTitle = "Acrobat Signature Dialog";
                    break;
                default:
                    strTitle = "";
                    break;
            }
            return strTitle;
        }

        /// <summary>
        /// Logs, checks its inputs, makes sure the temp folder exists, then takes the first route
        /// that applies: the Util online-mode branch, an early return for
        /// TID_ACROBAT_PDF_READER_DC, a clipboard paste for a fixed set of ids, or a padded PNG
        /// sent through the native library for every other id. Any exception is only logged, so the
        /// caller cannot tell whether the send worked.
        /// </summary>
        public static void SendImage(TargetAPId id,
                        PPSignature signObj, System.Windows.Media.ImageSource bmp, IntPtr hPrevForegroundWindow, bool AutoFit = true)
        {
            try
            {
                DebugWriter.WriteLog("[PPSignature] SendImage...");
                DebugWriter.WriteLog("TargetAPId: " + id.ToString());

                // A null object or image returns quietly, before the closing "done" log line.
                if (signObj == null)
                    return;
                if (bmp == null)
                    return;

                int marginX = 0;
                int marginY = 0;

                //save temp bmp  
                string imageTempFolder = PPPathManager.GetImageTempDirectory();
                // The folder must exist first, because File.Open in ImageDrawUtil does not create
                // missing directories and a failed save there is swallowed as a null return.
                if (!System.IO.Directory.Exists(imageTempFolder))
                    System.IO.Directory.CreateDirectory(imageTempFolder);

                // Any positive result takes this branch and then returns, skipping all the
                // per-application routes below. A value of 1 and any value other than 2 do
                // nothing.
                int adobeSignOnline = Util.IsAdobeSignOnline();
                if (adobeSignOnline > 0)
                {
                    switch (adobeSignOnline)
                    {
                        case 1:
                            break;
                        case 2:
                            {
                                // Uses the same fixed file name as the native route below, so each
                                // send overwrites the previous temp PNG.
                                string savingPath = imageTempFolder + "\\SendingTempImage.png";
                                ImageDrawUtil.GetTargetMarginXY(id, ref marginX, ref marginY, bmp);
                                ImageDrawUtil.GetBitmapWithBoundry(marginX, marginY, bmp as System.Windows.Media.Imaging.BitmapSource, savingPath);
                                
                                // Puts the file's path, not the image, on the clipboard as text,
                                // then sends the paste token, a pause and an Enter token.
                                Clipboard.SetText(savingPath);

                                Util.SendKeys("{PASTE}",1);
                                Util.KSleep(1000);
                                Util.SendKeys("{ENTER}",1);
                            }
                            break;
                        default:
                            break;
                    }
                    return;
                }

                // With the online branch not taken, this id gets nothing sent at all.
                if (id == TargetAPId.TID_ACROBAT_PDF_READER_DC)
                {                    
                    return;
                }

                // These ids receive the unpadded bitmap straight through the clipboard rather than
                // through the native library.
                if (id == TargetAPId.TID_UNKNOWN || id == TargetAPId.TID_FBMESSENGER
                    || id == TargetAPId.TID_WHATSAPP || id == TargetAPId.TID_WHATSAPP_APP
                    || id == TargetAPId.TID_EVERNOTE
                    || id == TargetAPId.TID_ACROBAT_PDF_READER || id == TargetAPId.TID_FOXIT_PDF_READER)
                {
                    Clipboard.Clear();
                    // The as-cast gives null for an ImageSource that is not a BitmapSource, and
                    // the exception that SetImage then throws ends in the catch below.
                    Clipboard.SetImage(bmp as System.Windows.Media.Imaging.BitmapSource);
                    Util.KSleep(50);

                    Util.SendKeys("{PASTE}", 1);
                    // Only these two ids get an Enter after the paste, following a longer pause.
                    if (id == TargetAPId.TID_WHATSAPP || id == TargetAPId.TID_WHATSAPP_APP)
                    {
                        Util.KSleep(1000);
                        Util.SendKeys("{ENTER}", 1);
                    }
                }
                else
                {
                    // Every remaining id, including the IM ids given margins by GetTargetMarginXY,
                    // goes through a padded PNG file and the native call.
                    string savingPath = imageTempFolder + "\\SendingTempImage.png";
                    ImageDrawUtil.GetTargetMarginXY(id, ref marginX, ref marginY, bmp);
                    ImageDrawUtil.GetBitmapWithBoundry(marginX, marginY, bmp as System.Windows.Media.Imaging.BitmapSource, savingPath);
                    // The TargetAPId returned by the native call is discarded here.
                    if (AutoFit)
                        signObj.SendTransparentSignature(savingPath, 1);
                    else
                        signObj.SendTransparentSignature(savingPath, 0);
                }

                DebugWriter.WriteLog("[PPSignature] SendImage...done");
            }
            catch (Exception ex)
            {
                DebugWriter.WriteLog("[PPSignature] SendImage ErrorMsg: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when PPSig_Initial returns nonzero and also writes a nonzero service
        /// id. The defaults are the two WM_USER-based message ids defined above.
        /// </summary>
        public Boolean Init(IntPtr hWnd, UInt32 uiMsgFocusApInfo = UDM_CB_MSG_FOR_RX_FOCUS_APP, UInt32 uiMsgSendSignatureInfo = UDM_CB_MSG_FOR_RX_SendTransSigImage)
        {
            if ((PPSig_Initial(ref g_uiServiceId, hWnd, uiMsgFocusApInfo, uiMsgSendSignatureInfo) == 0) || (g_uiServiceId == 0))
                return false;
            else
                return true;
        }

        public TargetAPId SendTransparentSignature(string strFilePath, int iAutoFit = 1)
        {
            // The native int is cast without any check, so a value with no matching member yields
            // an unnamed TargetAPId.
            return (TargetAPId)(PPSig_SendTransparentSignature(g_uiServiceId, strFilePath, iAutoFit));
        }

        public void Uninit()
        {
            // Passes the current id, which is zero if Init never succeeded.
            PPSig_Uninitial(g_uiServiceId);
        }

    };
}
