/*
 * Serves the program's embedded icons, menu and button images, splash logos and two .ico icons as
 * static properties. Each public property names one resource file and hands it to GetImage or
 * GetIcon. Those helpers build a key from this class's namespace, a ".Images." or ".Icons." folder
 * and the file name, and read that key from this class's assembly, returning null when nothing
 * matches. Two further helpers transform bitmaps: ChangeOpacity scales the alpha channel, and
 * Resize fits an image to a width under a height cap. The class keeps no fields, so calls share no
 * state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Diagnostics;

namespace prironor.Resources
{
    /// <summary>
    /// Static accessors for the embedded images and icons. Every getter builds a new object on each
    /// call rather than caching, so repeated reads yield distinct instances.
    /// </summary>
    public class Images
    {
        /// <summary>
        /// Resource names are prefixed with this namespace, so moving the class to another
        /// namespace changes every lookup key.
        /// </summary>
        private static string NameSpace
        {
            // For this class the prefix is "prironor.Resources", so GetImage("StatusOk_24x24.png")
            // looks up "prironor.Resources.Images.StatusOk_24x24.png".
            get { return typeof(Images).Namespace; }
        }

        /// <summary>
        /// The assembly that contains this type.
        /// </summary>
        private static Assembly ImageAssembly
        {
            // GetImage and GetIcon read resources from this one assembly only, so an image
            // embedded in another project's assembly is not found, even under a matching name.
            get { return typeof(Images).Assembly; }
        }

        #region Icons

        /// <summary>
        /// In this region the number that ends a property name is the pixel size in its file name;
        /// IconSuccess16, for example, reads StatusOk_16x16.png. Each size is its own embedded
        /// file, and no getter scales an image to reach a size.
        /// </summary>
        public static Image IconSuccess16
        {
            get { return GetImage("StatusOk_16x16.png"); }
        }

        /// <summary>
        /// SendMailService puts this image on its completion desktop alert when a queue ends with
        /// status Sent.
        /// </summary>
        public static Image IconSuccess24
        {
            get { return GetImage("StatusOk_24x24.png"); }
        }

        public static Image IconAlert16
        {
            get { return GetImage("StatusAlert_16x16.png"); }
        }

        /// <summary>
        /// SendMailService shows this image on the completion alert for every other final status,
        /// such as PartiallySent, Failed, Deferred or Stopped.
        /// </summary>
        public static Image IconAlert24
        {
            get { return GetImage("StatusAlert_24x24.png"); }
        }

        /// <summary>
        /// The Failure, Warn and Info families come in 16, 24 and 32 sizes. Success, Alert and
        /// Blocked stop at 24, so no 32x32 getter exists for those three.
        /// </summary>
        public static Image IconFailure16
        {
            get { return GetImage("StatusFail_16x16.png"); }
        }

        public static Image IconFailure24
        {
            get { return GetImage("StatusFail_24x24.png"); }
        }

        public static Image IconFailure32
        {
            get { return GetImage("StatusFail_32x32.png"); }
        }

        public static Image IconWarn16
        {
            get { return GetImage("StatusWarning_16x16.png"); }
        }

        public static Image IconWarn24
        {
            get { return GetImage("StatusWarning_24x24.png"); }
        }

        public static Image IconWarn32
        {
            get { return GetImage("StatusWarning_32x32.png"); }
        }

        public static Image IconInfo16
        {
            get { return GetImage("StatusInformation_16x16.png"); }
        }

        public static Image IconInfo24
        {
            get { return GetImage("StatusInformation_24x24.png"); }
        }

        public static Image IconInfo32
        {
            get { return GetImage("StatusInformation_32x32.png"); }
        }

        public static Image IconBlocked16
        {
            get { return GetImage("StatusBlocked_16x16.png"); }
        }

        public static Image IconBlocked24
        {
            get { return GetImage("StatusBlocked_24x24.png"); }
        }

        /// <summary>
        /// These two names carry no size, but both read 16x16 files.
        /// </summary>
        public static Image IconUserPreference
        {
            get { return GetImage("UserPreference_16x16.png"); }
        }

        public static Image IconSystemPreference
        {
            get { return GetImage("SystemPreference_16x16.png"); }
        }

        /// <summary>
        /// Checkmark comes in 12 and 24 sizes, and CheckmarkLight in 12 only. The light variant is
        /// a separate embedded file and is not derived from this one.
        /// </summary>
        public static Image IconCheckmark12
        {
            get { return GetImage("Checkmark_12x12.png"); }
        }

        public static Image IconCheckmark24
        {
            get { return GetImage("Checkmark_24x24.png"); }
        }

        public static Image IconCheckmarkLight12
        {
            get { return GetImage("CheckmarkLight_12x12.png"); }
        }

        #endregion

        #region Menu Tabs

        /// <summary>
        /// Menu tab images are 30x24, wider than they are tall, unlike the square menu item images
        /// in the regions below.
        /// </summary>
        public static Image MenuTabHome
        {
            get { return GetImage("MenuHome_30x24.png"); }
        }

        public static Image MenuTabMembers
        {
            get { return GetImage("MenuMembers_30x24.png"); }
        }

        public static Image MenuTabGroups
        {
            get { return GetImage("MenuGroups_30x24.png"); }
        }

        public static Image MenuTabActivities
        {
            get { return GetImage("MenuActivities_30x24.png"); }
        }

        public static Image MenuTabActFrontDesk
        {
            get { return GetImage("MenuFrontDesk_30x24.png"); }
        }

        public static Image MenuTabReports
        {
            get { return GetImage("MenuReports_30x24.png"); }
        }

        public static Image MenuTabDocuments
        {
            get { return GetImage("MenuDocuments_30x24.png"); }
        }

        #endregion

        #region Menu Home Items

        /// <summary>
        /// Menu items here mostly come in pairs, a 32x32 and a 20x20 file under one base name. The
        /// two are separate resources, so new artwork for one size leaves the other unchanged until
        /// its own file is replaced.
        /// </summary>
        public static Image MenuActFrontDesk32
        {
            get { return GetImage("FrontDesk_32x32.png"); }
        }

        public static Image MenuActFrontDesk20
        {
            get { return GetImage("FrontDesk_20x20.png"); }
        }

        public static Image MenuOpenReport32
        {
            get { return GetImage("OpenReport_32x32.png"); }
        }

        public static Image MenuOpenReport20
        {
            get { return GetImage("OpenReport_20x20.png"); }
        }

        public static Image MenuReportSettings32
        {
            get { return GetImage("ReportSettings_32x32.png"); }
        }

        public static Image MenuReportSettings20
        {
            get { return GetImage("ReportSettings_20x20.png"); }
        }

        public static Image MenuDocumentSettings32
        {
            get { return GetImage("DocumentSettings_32x32.png"); }
        }

        public static Image MenuDocumentSettings20
        {
            get { return GetImage("DocumentSettings_20x20.png"); }
        }

        public static Image MenuReportMargins32
        {
            get { return GetImage("ReportMargins_32x32.png"); }
        }

        public static Image MenuReportMargins20
        {
            get { return GetImage("ReportMargins_20x20.png"); }
        }

        public static Image MenuSearchInReport32
        {
            get { return GetImage("ReportTextSearch_32x32.png"); }
        }

        public static Image MenuSearchInReport20
        {
            get { return GetImage("ReportTextSearch_20x20.png"); }
        }

        public static Image MenuOpenDocument32
        {
            get { return GetImage("OpenDocument_32x32.png"); }
        }

        public static Image MenuOpenDocument20
        {
            get { return GetImage("OpenDocument_20x20.png"); }
        }

        public static Image MenuSecurityGroups32
        {
            get { return GetImage("SecurityGroups_32x32.png"); }
        }

        public static Image MenuSecurityGroups20
        {
            get { return GetImage("SecurityGroups_20x20.png"); }
        }

        public static Image MenuChangePassword32
        {
            get { return GetImage("ChangePassword_32x32.png"); }
        }

        public static Image MenuChangePassword20
        {
            get { return GetImage("ChangePassword_20x20.png"); }
        }

        public static Image MenuExit32
        {
            get { return GetImage("Exit_32x32.png"); }
        }

        public static Image MenuExit20
        {
            get { return GetImage("Exit_20x20.png"); }
        }

        public static Image MenuPreferences32
        {
            get { return GetImage("PreferenceSettings_32x32.png"); }
        }

        public static Image MenuPreferences20
        {
            get { return GetImage("PreferenceSettings_20x20.png"); }
        }

        public static Image MenuSystemLists32
        {
            get { return GetImage("ListSettings_32x32.png"); }
        }

        public static Image MenuSystemLists20
        {
            get { return GetImage("ListSettings_20x20.png"); }
        }

        /// <summary>
        /// MenuLockedRecords32 has no 20x20 counterpart in this class, and neither does
        /// MenuRegister32 below.
        /// </summary>
        public static Image MenuLockedRecords32
        {
            get { return GetImage("LockedRecords_32x32.png"); }
        }

        public static Image MenuMaintainUsers32
        {
            get { return GetImage("MaintainUsers_32x32.png"); }
        }

        public static Image MenuMaintainUsers20
        {
            get { return GetImage("MaintainUsers_20x20.png"); }
        }

        public static Image MenuShowPhoto32
        {
            get { return GetImage("ShowPhoto_32x32.png"); }
        }

        public static Image MenuShowPhoto20
        {
            get { return GetImage("ShowPhoto_20x20.png"); }
        }

        public static Image MenuOpenWebsite32
        {
            get { return GetImage("OpenWebsite_32x32.png"); }
        }

        public static Image MenuOpenWebsite20
        {
            get { return GetImage("OpenWebsite_20x20.png"); }
        }

        public static Image MenuRegister32
        {
            get { return GetImage("Register_32x32.png"); }
        }

        /// <summary>
        /// SendMailService attaches this image to the "Sending email" desktop alert it sends once a
        /// queue is marked Sending, before the background send begins.
        /// </summary>
        public static Image MenuEmailSend32
        {
            get { return GetImage("EmailSend_32x32.png"); }
        }

        public static Image MenuEmailSend20
        {
            get { return GetImage("EmailSend_20x20.png"); }
        }

        #endregion

        #region Menu Member/Group/Activity Items

        /// <summary>
        /// The property name and the file name do not always match in this region.
        /// MenuAddBulkPostings reads the AddPostings files and MenuDeleteBulkPostings reads the
        /// DeletePostings files, so the lookup always follows the string in the getter.
        /// </summary>
        public static Image MenuAdd32
        {
            get { return GetImage("Add_32x32.png"); }
        }

        public static Image MenuAdd20
        {
            get { return GetImage("Add_20x20.png"); }
        }

        public static Image MenuEdit32
        {
            get { return GetImage("Edit_32x32.png"); }
        }

        public static Image MenuEdit20
        {
            get { return GetImage("Edit_20x20.png"); }
        }

        public static Image MenuCopy32
        {
            get { return GetImage("Copy_32x32.png"); }
        }

        public static Image MenuCopy20
        {
            get { return GetImage("Copy_20x20.png"); }
        }

        public static Image MenuDelete32
        {
            get { return GetImage("Delete_32x32.png"); }
        }

        public static Image MenuDelete20
        {
            get { return GetImage("Delete_20x20.png"); }
        }

        public static Image MenuViews32
        {
            get { return GetImage("Views_32x32.png"); }
        }

        public static Image MenuViews20
        {
            get { return GetImage("Views_20x20.png"); }
        }

        public static Image MenuPreviews32
        {
            get { return GetImage("Previews_32x32.png"); }
        }

        public static Image MenuPreviews20
        {
            get { return GetImage("Previews_20x20.png"); }
        }

        public static Image MenuSearchList32
        {
            get { return GetImage("SearchList_32x32.png"); }
        }

        public static Image MenuSearchList20
        {
            get { return GetImage("SearchList_20x20.png"); }
        }

        public static Image MenuRefreshList32
        {
            get { return GetImage("RefreshList_32x32.png"); }
        }

        public static Image MenuRefreshList20
        {
            get { return GetImage("RefreshList_20x20.png"); }
        }

        public static Image MenuReloadReport32
        {
            get { return GetImage("ReloadReport_32x32.png"); }
        }

        public static Image MenuReloadReport20
        {
            get { return GetImage("ReloadReport_20x20.png"); }
        }

        public static Image MenuAssignGroup32
        {
            get { return GetImage("AssignGroup_32x32.png"); }
        }

        public static Image MenuAssignGroup20
        {
            get { return GetImage("AssignGroup_20x20.png"); }
        }

        public static Image MenuAssignActivity32
        {
            get { return GetImage("AssignActivity_32x32.png"); }
        }

        public static Image MenuAssignActivity20
        {
            get { return GetImage("AssignActivity_20x20.png"); }
        }

        public static Image MenuAddBulkPostings32
        {
            get { return GetImage("AddPostings_32x32.png"); }
        }

        public static Image MenuAddBulkPostings20
        {
            get { return GetImage("AddPostings_20x20.png"); }
        }

        public static Image MenuBuildEmailList32
        {
            get { return GetImage("BuildEmailList_32x32.png"); }
        }

        public static Image MenuBuildEmailList20
        {
            get { return GetImage("BuildEmailList_20x20.png"); }
        }

        public static Image MenuDeleteBulkPostings32
        {
            get { return GetImage("DeletePostings_32x32.png"); }
        }

        public static Image MenuDeleteBulkPostings20
        {
            get { return GetImage("DeletePostings_20x20.png"); }
        }

        public static Image MenuPrint32
        {
            get { return GetImage("Print_32x32.png"); }
        }

        public static Image MenuPrint20
        {
            get { return GetImage("Print_20x20.png"); }
        }

        public static Image MenuPrintSetup32
        {
            get { return GetImage("PrintSetup_32x32.png"); }
        }

        public static Image MenuPrintSetup20
        {
            get { return GetImage("PrintSetup_20x20.png"); }
        }

        public static Image MenuPrintPreview32
        {
            get { return GetImage("PrintPreview_32x32.png"); }
        }

        public static Image MenuPrintPreview20
        {
            get { return GetImage("PrintPreview_20x20.png"); }
        }

        public static Image MenuExport32
        {
            get { return GetImage("Export_32x32.png"); }
        }

        public static Image MenuExport20
        {
            get { return GetImage("Export_20x20.png"); }
        }

        public static Image MenuChangeData32
        {
            get { return GetImage("ChangeData_32x32.png"); }
        }

        public static Image MenuChangeData20
        {
            get { return GetImage("ChangeData_20x20.png"); }
        }

        public static Image MenuToggleFlag32
        {
            get { return GetImage("ToggleFlag_32x32.png"); }
        }

        public static Image MenuToggleFlag20
        {
            get { return GetImage("ToggleFlag_20x20.png"); }
        }

        #endregion

        #region Menu Help Items

        /// <summary>
        /// Regions group images by where the menu shows them, not by file name, so this region also
        /// holds the import, deposit, to-do and unattended-mode items.
        /// </summary>
        public static Image MenuHelp32
        {
            get { return GetImage("Help_32x32.png"); }
        }

        public static Image MenuHelp20
        {
            get { return GetImage("Help_20x20.png"); }
        }

        public static Image MenuLicenseInfo32
        {
            get { return GetImage("LicenseInfo_32x32.png"); }
        }

        public static Image MenuLicenseInfo20
        {
            get { return GetImage("LicenseInfo_20x20.png"); }
        }

        public static Image MenuProgramInfo32
        {
            get { return GetImage("ProgramInfo_32x32.png"); }
        }

        public static Image MenuProgramInfo20
        {
            get { return GetImage("ProgramInfo_20x20.png"); }
        }

        public static Image MenuEventLog32
        {
            get { return GetImage("EventLog_32x32.png"); }
        }

        public static Image MenuEventLog20
        {
            get { return GetImage("EventLog_20x20.png"); }
        }

        public static Image MenuImport32
        {
            get { return GetImage("Import_32x32.png"); }
        }

        public static Image MenuImport20
        {
            get { return GetImage("Import_20x20.png"); }
        }

        public static Image MenuDeposits32
        {
            get { return GetImage("Deposit_32x32.png"); }
        }

        public static Image MenuDeposits20
        {
            get { return GetImage("Deposit_20x20.png"); }
        }

        public static Image MenuToDo32
        {
            get { return GetImage("ToDo_32x32.png"); }
        }

        public static Image MenuToDo20
        {
            get { return GetImage("ToDo_20x20.png"); }
        }

        /// <summary>
        /// MenuUdfReports reads the UserReport files. Renaming the embedded file means editing this
        /// string; the property name plays no part in the lookup.
        /// </summary>
        public static Image MenuUdfReports32
        {
            get { return GetImage("UserReport_32x32.png"); }
        }

        public static Image MenuUdfReports20
        {
            get { return GetImage("UserReport_20x20.png"); }
        }

        public static Image MenuUnattendedMode32
        {
            get { return GetImage("UnattendedMode_32x32.png"); }
        }

        public static Image MenuUnattendedMode20
        {
            get { return GetImage("UnattendedMode_20x20.png"); }
        }

        /// <summary>
        /// The unattended settings items read the generic Gear files rather than files named after
        /// the feature.
        /// </summary>
        public static Image MenuUnattendedSettings32
        {
            get { return GetImage("Gear_32x32.png"); }
        }

        public static Image MenuUnattendedSettings20
        {
            get { return GetImage("Gear_20x20.png"); }
        }

        public static Image MenuUnattendedNotFoundLog32
        {
            get { return GetImage("NotFoundLog_32x32.png"); }
        }

        public static Image MenuUnattendedNotFoundLog20
        {
            get { return GetImage("NotFoundLog_20x20.png"); }
        }

        #endregion

        #region Menu Document Items

        public static Image MenuErase32
        {
            get { return GetImage("Erase_32x32.png"); }
        }

        public static Image MenuErase20
        {
            get { return GetImage("Erase_20x20.png"); }
        }

        public static Image MenuSave32
        {
            get { return GetImage("Save_32x32.png"); }
        }

        public static Image MenuSave20
        {
            get { return GetImage("Save_20x20.png"); }
        }

        public static Image MenuSaveAs32
        {
            get { return GetImage("SaveAs_32x32.png"); }
        }

        public static Image MenuSaveAs20
        {
            get { return GetImage("SaveAs_20x20.png"); }
        }

        public static Image MenuInsertField32
        {
            get { return GetImage("InsertField_32x32.png"); }
        }

        public static Image MenuInsertField20
        {
            get { return GetImage("InsertField_20x20.png"); }
        }

        /// <summary>
        /// MenuOpenDocFile reads the Folder files, while ButtonFolderBrowse24 reads a different
        /// resource, ActionFolder_24x24.png.
        /// </summary>
        public static Image MenuOpenDocFile32
        {
            get { return GetImage("Folder_32x32.png"); }
        }

        public static Image MenuOpenDocFile20
        {
            get { return GetImage("Folder_20x20.png"); }
        }
        #endregion

        #region Other Menu Items

        public static Image MenuClearReceipts32
        {
            get { return GetImage("ClearReceipt_32x32.png"); }
        }

        public static Image MenuClearReceipts20
        {
            get { return GetImage("ClearReceipt_20x20.png"); }
        }

        public static Image MenuClearFlag32
        {
            get { return GetImage("ClearFlag_32x32.png"); }
        }

        public static Image MenuClearFlag20
        {
            get { return GetImage("ClearFlag_20x20.png"); }
        }

        public static Image MenuRandomMembers32
        {
            get { return GetImage("RandomMembers_32x32.png"); }
        }

        public static Image MenuRandomMembers20
        {
            get { return GetImage("RandomMembers_20x20.png"); }
        }

        /// <summary>
        /// The 144 in the name is not in the resource file name, so the size comes only from the
        /// embedded image itself.
        /// </summary>
        public static Image SampleReportLogo144
        {
            get { return GetImage("SampleReportLogo.png"); }
        }

        /// <summary>
        /// This deliberately shares the StatusInformation file with IconInfo32 and MenuInfo20;
        /// renaming that resource affects all of them.
        /// </summary>
        public static Image MenuCurrentAttendanceInfo32
        {
            get { return GetImage("StatusInformation_32x32.png"); }
        }

        /// <summary>
        /// Reads the same StatusInformation_20x20.png as MenuInfo20, so the two properties return
        /// identical pictures, each loaded from its own stream on every call.
        /// </summary>
        public static Image MenuCurrentAttendanceInfo20
        {
            get { return GetImage("StatusInformation_20x20.png"); }
        }

        /// <summary>
        /// The remaining items in this region exist only at 20x20 and have no 32x32 partner.
        /// </summary>
        public static Image MenuShowActiveUsers20
        {
            get { return GetImage("ActiveUsers_20x20.png"); }
        }

        public static Image MenuDatabaseToolkit20
        {
            get { return GetImage("DatabaseToolkit_20x20.png"); }
        }

        public static Image MenuServerUtility20
        {
            get { return GetImage("ServerUtility_20x20.png"); }
        }

        public static Image MenuDeleteEmailAddress20
        {
            get { return GetImage("DeleteEmailAddress_20x20.png"); }
        }

        public static Image MenuViewEmailQueue20
        {
            get { return GetImage("EmailQueue_20x20.png"); }
        }

        public static Image MenuEmailSent20
        {
            get { return GetImage("EmailSentMail_20x20.png"); }
        }

        #endregion

        #region Windows Menu Items

        /// <summary>
        /// Every window menu item exists only in the 20x20 size.
        /// </summary>
        public static Image MenuStoredComment20
        {
            get { return GetImage("StoredComment_20x20.png"); }
        }

        public static Image MenuAddressDateRang20
        {
            get { return GetImage("AddressDateRange_20x20.png"); }
        }

        public static Image MenuCalendar20
        {
            get { return GetImage("Calendar_20x20.png"); }
        }

        public static Image MenuDuesCalculator20
        {
            get { return GetImage("DuesCalculator_20x20.png"); }
        }

        public static Image MenuAssignReceipt20
        {
            get { return GetImage("AssignReceipt_20x20.png"); }
        }

        public static Image MenuAssociatedFiles20
        {
            get { return GetImage("Files_20x20.png"); }
        }

        public static Image MenuMore20
        {
            get { return GetImage("More_20x20.png"); }
        }

        public static Image MenuInfo20
        {
            get { return GetImage("StatusInformation_20x20.png"); }
        }

        public static Image MenuFavorite20
        {
            get { return GetImage("Favorite_20x20.png"); }
        }

        /// <summary>
        /// Same file as MenuAssociatedFiles20.
        /// </summary>
        public static Image MenuOpenLogFile20
        {
            get { return GetImage("Files_20x20.png"); }
        }

        public static Image MenuMemberGeneral20
        {
            get { return GetImage("MemberGeneral_20x20.png"); }
        }

        public static Image MenuGroupGeneral20
        {
            get { return GetImage("GroupGeneral_20x20.png"); }
        }

        /// <summary>
        /// The file is ActivitiesGeneral, plural, while the property says Activity. The lookup
        /// needs the file's exact spelling.
        /// </summary>
        public static Image MenuActivityGeneral20
        {
            get { return GetImage("ActivitiesGeneral_20x20.png"); }
        }

        public static Image MenuCustomFields20
        {
            get { return GetImage("CustomField_20x20.png"); }
        }

        public static Image MenuAssociateMembers20
        {
            get { return GetImage("Associate_20x20.png"); }
        }

        /// <summary>
        /// The group association item reads AssociatedGroups, while MenuAssociateMembers20 reads
        /// the shorter Associate. Because the two names are not parallel, each getter must match
        /// its own embedded file.
        /// </summary>
        public static Image MenuAssociateGroups20
        {
            get { return GetImage("AssociatedGroups_20x20.png"); }
        }

        public static Image MenuItemsCategories20
        {
            get { return GetImage("AssignedItem_20x20.png"); }
        }

        public static Image MenuFriendFamily20
        {
            get { return GetImage("FriendFamily_20x20.png"); }
        }

        public static Image MenuPostings20
        {
            get { return GetImage("Postings_20x20.png"); }
        }

        public static Image MenuGroupMembers20
        {
            get { return GetImage("Members_20x20.png"); }
        }

        /// <summary>
        /// Same file as MenuGroupMembers20.
        /// </summary>
        public static Image MenuActivityAttendance20
        {
            get { return GetImage("Members_20x20.png"); }
        }

        public static Image MenuActivities20
        {
            get { return GetImage("Activities_20x20.png"); }
        }

        #endregion

        #region List and Form Buttons

        /// <summary>
        /// Button images are 24x24 and their files carry an Action prefix. The eight move buttons
        /// cover the vertical directions (Top, Up, Down, Bottom) and the horizontal ones (First,
        /// Left, Right, Last).
        /// </summary>
        public static Image ButtonMoveTop24
        {
            get { return GetImage("ActionMoveTop_24x24.png"); }
        }

        public static Image ButtonMoveUp24
        {
            get { return GetImage("ActionMoveUp_24x24.png"); }
        }

        public static Image ButtonMoveDown24
        {
            get { return GetImage("ActionMoveDown_24x24.png"); }
        }

        public static Image ButtonMoveBottom24
        {
            get { return GetImage("ActionMoveBottom_24x24.png"); }
        }

        public static Image ButtonMoveFirst24
        {
            get { return GetImage("ActionMoveFirst_24x24.png"); }
        }

        public static Image ButtonMoveLeft24
        {
            get { return GetImage("ActionMoveLeft_24x24.png"); }
        }

        public static Image ButtonMoveRight24
        {
            get { return GetImage("ActionMoveRight_24x24.png"); }
        }

        public static Image ButtonMoveLast24
        {
            get { return GetImage("ActionMoveLast_24x24.png"); }
        }

        public static Image ButtonSettings24
        {
            get { return GetImage("ActionSettings_24x24.png"); }
        }

        public static Image ButtonFolderBrowse24
        {
            get { return GetImage("ActionFolder_24x24.png"); }
        }

        public static Image ButtonGridSettings24
        {
            get { return GetImage("ActionGridSettings_24x24.png"); }
        }

        /// <summary>
        /// The active grid settings image is a separate file. A caller switches the button's look
        /// by reading this property or ButtonGridSettings24 instead, and gets a new image object
        /// each time.
        /// </summary>
        public static Image ButtonGridSettingsActive24
        {
            get { return GetImage("ActionGridSettingsActive_24x24.png"); }
        }

        public static Image ButtonGenerateIds24
        {
            get { return GetImage("ActionGenerateIds_24x24.png"); }
        }

        public static Image ButtonAdd24
        {
            get { return GetImage("ActionAdd_24x24.png"); }
        }

        public static Image ButtonCopy24
        {
            get { return GetImage("ActionCopy_24x24.png"); }
        }

        public static Image ButtonEdit24
        {
            get { return GetImage("ActionEdit_24x24.png"); }
        }

        public static Image ButtonMerge24
        {
            get { return GetImage("ActionMerge_24x24.png"); }
        }

        public static Image ButtonDelete24
        {
            get { return GetImage("ActionDelete_24x24.png"); }
        }

        public static Image ButtonDeleteFolder24
        {
            get { return GetImage("ActionDeleteFolder_24x24.png"); }
        }

        public static Image ButtonErase24
        {
            get { return GetImage("ActionErase_24x24.png"); }
        }

        public static Image ButtonRefresh24
        {
            get { return GetImage("ActionRefresh_24x24.png"); }
        }

        public static Image ButtonSearchList24
        {
            get { return GetImage("ActionSearchList_24x24.png"); }
        }

        public static Image ButtonLoadHtmlEmail24
        {
            get { return GetImage("ActionLoadHtmlEmail_24x24.png"); }
        }

        public static Image ButtonDriverLicenseScan24
        {
            get { return GetImage("ActionDriverLicenseScan_24x24.png"); }
        }

        public static Image ButtonImageEdit24
        {
            get { return GetImage("ActionImageEditor_24x24.png"); }
        }

        public static Image ButtonSave24
        {
            get { return GetImage("ActionSave_24x24.png"); }
        }

        public static Image ButtonCancel24
        {
            get { return GetImage("ActionCancel_24x24.png"); }
        }

        public static Image ButtonSaveToFile24
        {
            get { return GetImage("ActionSaveToFile_24x24.png"); }
        }

        public static Image ButtonPlay24
        {
            get { return GetImage("ActionPlay_24x24.png"); }
        }

        public static Image ButtonStop24
        {
            get { return GetImage("ActionStop_24x24.png"); }
        }

        public static Image ButtonAdvancedSettings24
        {
            get { return GetImage("ActionAdvancedSettings_24x24.png"); }
        }

        public static Image ButtonUnlock24
        {
            get { return GetImage("ActionUnlock_24x24.png"); }
        }

        public static Image ButtonFavorite24
        {
            get { return GetImage("ActionFavorite_24x24.png"); }
        }

        #endregion

        #region Splash And Additional Images

        /// <summary>
        /// The two splash logos share the 400x62 size and differ only in file. Nothing in this
        /// class decides which one is shown.
        /// </summary>
        public static Image ImageSplashLogoPro
        {
            get { return GetImage("Splash_Pro_400x62.png"); }
        }

        public static Image ImageSplashLogoStd
        {
            get { return GetImage("Splash_Std_400x62.png"); }
        }

        /// <summary>
        /// GetIcon looks under ".Icons." rather than ".Images.", so .ico files must be embedded in
        /// that folder.
        /// </summary>
        public static Icon IconPro
        {
            // The lookup key here is "prironor.Resources.Icons.mtpro.ico".
            get { return GetIcon("mtpro.ico"); }
        }

        /// <summary>
        /// IconStd follows the same lookup with mtstd.ico. Both icon getters return null, rather
        /// than throwing, when no resource has their key.
        /// </summary>
        public static Icon IconStd
        {
            get { return GetIcon("mtstd.ico"); }
        }

        /// <summary>
        /// NoPhoto has no size in its file name, so its dimensions come from the embedded image
        /// alone.
        /// </summary>
        public static Image NoPhoto
        {
            get { return GetImage("NoPhoto.png"); }
        }

        public static Image TelvatoLogo
        {
            get { return GetImage("TelvatoLogo.png"); }
        }

        public static Image MyrroLogo
        {
            get { return GetImage("MyrroLogo_170x170.png"); }
        }

        #endregion

        #region Image Functions

        /// <summary>
        /// Returns a new bitmap of the same size with every pixel's alpha scaled by opacityvalue,
        /// where 0 is fully transparent and 1 leaves alpha unchanged. The source image is not
        /// modified or disposed; the caller owns the result.
        /// </summary>
        public static Bitmap ChangeOpacity(Image img, float opacityvalue)
        {
            // new Bitmap(width, height) creates a 32-bit ARGB image, so the result has an alpha
            // channel even when the source, such as a 24-bit image, has none. A fully opaque
            // source pixel then gets alpha 255 times opacityvalue.
            var bmp = new Bitmap(img.Width, img.Height); // Determining Width and Height of Source Image
            var graphics = Graphics.FromImage(bmp);
            // A new ColorMatrix starts as the identity, so only the alpha row/column entry changes
            // and colour channels pass through untouched.
            var colormatrix = new ColorMatrix();
            // Matrix33 multiplies each pixel's source alpha. With opacityvalue 0.5, a pixel at
            // alpha 200 is drawn at alpha 100, and a pixel at alpha 0 stays at 0.
            colormatrix.Matrix33 = opacityvalue;
            var imgAttribute = new ImageAttributes();
            // ColorAdjustType.Bitmap applies the matrix only when bitmaps are drawn, which is
            // exactly what the DrawImage call below does.
            imgAttribute.SetColorMatrix(colormatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            // The destination rectangle matches the source size exactly, so no scaling happens;
            // only the colour matrix is applied.
            graphics.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttribute);
            // Disposing the Graphics releases its hold on bmp. The bitmap itself stays alive and
            // goes back to the caller with the new alpha values already drawn in.
            graphics.Dispose(); // Releasing all resource used by graphics 
            return bmp;
        }

        private static Image GetImage(string imageName)
        {
            // The stream is left open on purpose: GDI+ requires the stream behind Image.FromStream
            // to stay alive for the image's lifetime, so wrapping it in using would break later
            // drawing.
            Stream imgStream = ImageAssembly.GetManifestResourceStream(NameSpace + ".Images." + imageName);
            // The key must match the embedded name exactly, including case; when it does not, the
            // stream is null.
            if (imgStream != null)
                return Image.FromStream(imgStream);
            // The null passes straight through the public getter, so an unknown name gives the
            // caller null rather than an exception. A resource that exists but is not a valid
            // image instead makes Image.FromStream throw ArgumentException.
            return null;
        }
        
        /// <summary>
        /// Same lookup under the ".Icons." folder. Disposing the stream here is acceptable because
        /// the Icon constructor reads the data while it is being built.
        /// </summary>
        private static Icon GetIcon(string iconName)
        {
            // The key takes the form "prironor.Resources.Icons.mtstd.ico", with the Icons folder
            // where GetImage uses Images.
            using (Stream iconStream = ImageAssembly.GetManifestResourceStream(NameSpace + ".Icons." + iconName))
            {
                // The Icon constructor throws if the embedded data is not an icon. Only a missing
                // resource reaches the null return below.
                if (iconStream != null)
                    return new Icon(iconStream);
            }
            return null;
        }

        /// <summary>
        /// Scales the image to the given width while keeping its aspect ratio, then shrinks it
        /// further if the resulting height would exceed maxHeight. Example: a 400x300 image with
        /// newWidth 200 gives height 300*200/400 = 150; with maxHeight 100 the height is capped at
        /// 100 and the width becomes 400*100/300 = 133. The caller owns and should dispose the
        /// returned bitmap; the source image is not disposed.
        /// </summary>
        public static Image Resize(Image image, int newWidth, int maxHeight)
        {
            // Despite its name this holds the proportional target height, computed in integer
            // arithmetic, so fractions are truncated. Multiplying before dividing keeps precision;
            // swapping the order would round to zero for small sizes. A zero-width source throws
            // DivideByZeroException.
            var onePercentWidth = image.Height * newWidth / image.Width;

            // Height wins over width: when the proportional height is too tall, the width is
            // recomputed from maxHeight so the ratio is still kept.
            if (onePercentWidth > maxHeight)
            {
                // Example: for a 100x1000 source with newWidth 50, the proportional height is 500;
                // with maxHeight 200 the width becomes 100*200/1000 = 20, truncated just as the
                // height is. A maxHeight of 0 or less ends in a zero or negative size on either
                // branch, and the Bitmap constructor rejects that.
                newWidth = image.Width * maxHeight / image.Height;
                // Setting the height to the cap itself means that, on either branch, the result is
                // never taller than maxHeight.
                onePercentWidth = maxHeight;
            }

            // Bitmap throws ArgumentException if either dimension comes out as zero, which happens
            // when the truncated division yields zero for a very wide or very tall source.
            var newImage = new Bitmap(newWidth, onePercentWidth);
            // The using block releases the Graphics on every path, including when DrawImage
            // throws; newImage is not disposed here and goes back to the caller.
            using (var g = Graphics.FromImage(newImage))
            {
                // High-quality settings trade speed for smoother downscaling; the pixel offset
                // mode also avoids a half-pixel shift at the edges.
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                // DrawImage stretches the whole source into the target rectangle, so nothing is
                // cropped, and a newWidth larger than the source enlarges the image instead of
                // shrinking it.
                g.DrawImage(image, 0, 0, newWidth, onePercentWidth);
            }
            return newImage;
        }
        #endregion
    }

}
