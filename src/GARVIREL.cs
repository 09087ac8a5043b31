/*
 * Drives a HID scale from a Windows Forms window. On load the form picks a theme and model list
 * from configuration, calls ReadWeight, selects a unit, starts the read timer and restores menu
 * options from app settings. FindTheHid walks the attached HIDs and keeps a handle to the one
 * whose vendor and product IDs match. ExecuteCommand uses that handle to send 9-byte feature
 * reports. The power, hold and unit paths all build their command from the shared scaleCommand
 * byte by changing single bits, so each command carries the state left by the ones before it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using mshtml;

namespace GARVIREL {
    /// <summary>
    /// This application demonstrates how to exchange data with a HID device. 
    /// </summary>

    public partial class GARVIREL : System.Windows.Forms.Form {

        #region "Device parameters"
        /// <summary>
        /// Vendor and product IDs of the scale. FindTheHid compares device attributes against hex
        /// strings that carry these same two values.
        /// </summary>
        private const int wVID = 0x4D9;
        private const int wPID = 0x8010;
        /// <summary>
        /// Command byte values and unit codes, kept as short, the same type that ChangeUnit takes.
        /// </summary>
        private const short DeviceON = 222;
        private const short DeviceOFF = 223;
        private const short DeviceHoldON = 128;
        private const short DeviceHoldOFF = 4;
        private const short OZ = 2;
        private const short LBOZDec = 3;
        private const short LBOZFract = 4;
        private const short LB = 5;
        private const short GM = 1;
        private const short KG = 6;
        #endregion

        #region "Shipping Type"
        /// <summary>
        /// Numeric codes for the three carriers.
        /// </summary>
        private const int Fedex = 1;
        private const int USPS = 2;
        private const int UPS = 3;
        #endregion

        #region "Defualt web site"
        private const string sFedexDefaultURL = @"http://www.fedex.com/";
        private const string sUSPSDefaultURL = @"http://postcalc.usps.gov/";
        private const string sUPSDefaultURL = @"https://wwwapps.ups.com/ctc/request?loc=en_US&WT.svl=SubNav";
        #endregion

        #region "Dialog message and caption"
        private const string sDialogMessage = @"Please browse the appropriate URL to proceed with send weight to page functionality. " + "\n" + "Do not show this message again!";

        private const string sDialogCaption = "caption";
        #endregion

        #region USPS Element
        /// <summary>
        /// Element references into carrier pages, all null until set. Despite the region name, it
        /// holds Fedex and UPS fields as well as USPS ones.
        /// </summary>
        private IHTMLElement wbrElmFedex = null;
        private IHTMLElement wbrElmFedexStandalone = null;
        private IHTMLElement wbrElmFedexHome = null;
        private IHTMLElement wbrElmFedexNonSecureForm0 = null;
        private IHTMLElement wbrElmFedexNonSecureForm1 = null;
        private IHTMLElement wbrElmFedexNonSecureForm2 = null;
        private IHTMLElement wbrElmFedexNonSecureForm3 = null;
        private IHTMLElement wbrElmFedexNonSecureForm4 = null;
        private IHTMLElement wbrElmFedexNonSecureForm5 = null;
        private IHTMLElement wbrElmFedexTruckLoadEntry0 = null;
        private IHTMLElement wbrElmFedexTruckLoadEntry1 = null;
        private IHTMLElement wbrElmFedexTruckLoadEntry2 = null;
        private IHTMLElement wbrElmFedexTruckLoadEntry3 = null;
        private IHTMLElement wbrElmFedexTruckLoadEntry4 = null;
        private IHTMLElement wbrElmUSPSPound = null;
        private IHTMLElement wbrElmUSPSOunces = null;
        private IHTMLElement wbrElmUPS1 = null;
        private IHTMLElement wbrElmUPS2 = null;
        private IHTMLElement wbrElmUPS3 = null;
        private IHTMLElement wbrElmUPSGroundFreight1 = null;
        private IHTMLElement wbrElmUPSGroundFreight2 = null;
        private IHTMLElement wbrElmUPSGroundFreight3 = null;
        private IHTMLElement wbrElmUPSGroundFreight4 = null;
        private IHTMLElement wbrElmUPSGroundFreight5 = null;
        private IHTMLElement wbrElmUPSGroundFreight6 = null;
        private IHTMLElement wbrElmUPSGroundFreight7 = null;
        private IHTMLElement wbrElmUPSGroundFreight8 = null;
        private IHTMLElement wbrElmUPSGroundFreight9 = null;
        private IHTMLElement wbrElmUPSGroundFreight10 = null;
        private IHTMLElement wbrElmUPSAirFreight1 = null;
        private IHTMLElement wbrElmUPSAirFreight2 = null;
        private IHTMLElement wbrElmUPSAirFreight3 = null;
        private IHTMLElement wbrElmUPSAirFreight4 = null;
        private IHTMLElement wbrElmUPSAirFreight5 = null;
        private IHTMLElement wbrElmUPSTruckload = null;
        private IHTMLElement wbrElmUPSOcean = null;

        private IHTMLElement wbrElmUPSfreightServiceWeight = null;
        private IHTMLElement InternetUSPSTag0 = null;
        private IHTMLElement InternetUSPSTag1 = null;
        private IHTMLElement InternetUSPSTag2 = null;
        private IHTMLElement InternetUSPSTag3 = null;
        private IHTMLElement InternetUSPSTag4 = null;
        private IHTMLElement InternetUSPSTag5 = null;
        private IHTMLElement InternetUSPSTag6 = null;
        private IHTMLElement InternetUSPSTag7 = null;
        private IHTMLElement InternetUSPSTag8 = null;
        private IHTMLElement InternetUSPSRadTag0 = null;
        private IHTMLElement InternetUSPSRadTag1 = null;
        private IHTMLElement InternetUSPSRadTag2 = null;
        private IHTMLElement InternetUSPSRadTag3 = null;
        private IHTMLElement InternetUSPSRadTag4 = null;
        #endregion

        #region Indicator of USPS

        /// <summary>
        /// Chooses the theme and configuration section in GARVIREL_Load: "0" picks the grey NONUSPS
        /// layout, and any other value picks the blue USPS one.
        /// </summary>
        string strIsUSPS = "1";

        #endregion

        #region "Device Management Instances and Wrappers"

        /// <summary>
        /// Helpers for finding devices and reading HID data, created with the form so FindTheHid
        /// can use them at once.
        /// </summary>
        private HID_GARVIREL_Application.DeviceManagement _MyDeviceManagement = new HID_GARVIREL_Application.DeviceManagement();
        private HID_GARVIREL_Application.Hid _MyHID = new HID_GARVIREL_Application.Hid();

        #endregion

        /// <summary>
        /// Path of the matched scale, kept after FindTheHid for device-change handling and for
        /// opening the read and write handles.
        /// </summary>
        private string _MyDevicePathName;
        private bool _MyDeviceDetected;

        /// <summary>
        /// Filled by RegisterForDeviceNotifications with the handle for the form's device
        /// notifications.
        /// </summary>
        private IntPtr _DeviceNotificationHandle;

        private string HIDUsage;

        /// <summary>
        /// Code-created timers that GARVIREL_Load sets to one second and wires to the same tick
        /// handlers as the designer timers timerTare and timerHold. btnHold_Click toggles tHold and
        /// uses its state as the hold flag.
        /// </summary>
        System.Windows.Forms.Timer tTare = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer tHold = new System.Windows.Forms.Timer();

        /// <summary>
        /// Feature report buffers of 9 bytes, the same length as the command buffers built for
        /// power and hold.
        /// </summary>
        byte[] InFeatureReportBuffer = new byte[9];
        byte[] OutFeatureReportBuffer = new byte[9];
        /// <summary>
        /// Last command byte sent to the scale. GARVIREL_Load sets it to 255. Each command edits
        /// selected bits of it, so power, hold and later commands build on one another.
        /// </summary>
        byte scaleCommand;
        /// <summary>
        /// Native handles stored as ints. _HIDHandle comes from the zero-access open and carries
        /// feature reports, _ReadHandle is opened overlapped for reading, and _WriteHandle is
        /// opened for writing.
        /// </summary>
        int _HIDHandle;
        int _ReadHandle;
        int _WriteHandle;

        bool isDeviceON;
        /// <summary>
        /// UnitNumber and dotunit take the raw index passed to ChangeUnit. currentUnit is the
        /// mapped unit, and basicUnit is the value passed to ChangeUnitBasic.
        /// </summary>
        int UnitNumber;
        int currentUnit;
        int currentScale;
        int dotunit;

        int basicUnit;
        int wlb;

        /// <summary>
        /// currentStatus gates the hold button. FindTheHid sets it when the scale is found while
        /// currentScale is 0.
        /// </summary>
        bool currentStatus;
        bool ScaleConnect;
        bool ModeHold;
        bool isConnected;

        string sWebDataLBOnly = "";
        string sWebDataLB = "";
        string sWebDataOZ = "";
        string sWebDataLBRounded = "";
        string sWebDataOZRounded = "";

        /// <summary>
        /// Flash counters for tare and hold. Hold resets HoldFlashTimes to 0 each time hold is
        /// entered.
        /// </summary>
        int TareFlashTimes;
        int HoldFlashTimes;

        bool[] FindUSPSExt = new bool[9];

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip msOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlwaysOnTop;
        private System.Windows.Forms.ToolStripMenuItem tsmiRoundToInteger;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendWToClipboard;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendWToUSPS;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendWToUPS;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendWToFedex;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssDeviceStatus;
        private System.Windows.Forms.ToolStripStatusLabel tssRoundToInt;
        private System.Windows.Forms.ToolStripStatusLabel tssDevicePlatform;
        private System.Windows.Forms.Timer timerRead;
        private System.Windows.Forms.ComboBox comboBoxModel;
        private System.Windows.Forms.ImageList imageListDigitSmall;
        private System.Windows.Forms.Timer timerTare;
        private System.Windows.Forms.ImageList imageListDigits;
        private System.Windows.Forms.Timer timerHold;
        private System.Windows.Forms.TableLayoutPanel tblLayPnlMain;
        private System.Windows.Forms.TableLayoutPanel tblLayPnlControls;
        private System.Windows.Forms.GroupBox gbMeasurements;
        private System.Windows.Forms.TableLayoutPanel tblLayPnlUnits;
        private System.Windows.Forms.RadioButton rdoKg;
        private System.Windows.Forms.RadioButton rdoGm;
        private System.Windows.Forms.RadioButton rdoLBOZ;
        private System.Windows.Forms.RadioButton rdoOZ;
        private System.Windows.Forms.RadioButton rdoLB;
        private System.Windows.Forms.RadioButton rdoLBOZDec;
        private System.Windows.Forms.RadioButton rdoLBOZFract;
        private System.Windows.Forms.TableLayoutPanel tblLayPnlButtons;
        private System.Windows.Forms.Button btnONOFF;
        private System.Windows.Forms.Button btnHold;
        private System.Windows.Forms.Button btnTare;
        private System.Windows.Forms.TableLayoutPanel tblLayPnlModels;
        private System.Windows.Forms.TableLayoutPanel tblLayPnlDisplay;
        private System.Windows.Forms.PictureBox pictSmallDigitL;
        private System.Windows.Forms.PictureBox pictDot1000P;
        private System.Windows.Forms.PictureBox pictDigit10000P;
        private System.Windows.Forms.PictureBox pictGM;
        private System.Windows.Forms.PictureBox pictOZ;
        private System.Windows.Forms.PictureBox pictDigit1000P;
        private System.Windows.Forms.PictureBox pictDigit10P;
        private System.Windows.Forms.PictureBox pictSmallDigitU;
        private System.Windows.Forms.PictureBox pictKG;
        private System.Windows.Forms.PictureBox pictLock;
        private System.Windows.Forms.PictureBox pictPlug;
        private System.Windows.Forms.PictureBox pictLine;
        private System.Windows.Forms.PictureBox pictBattery;
        private System.Windows.Forms.PictureBox pictDigit1P;
        private System.Windows.Forms.PictureBox pictDigit100P;
        private System.Windows.Forms.PictureBox pictColon;
        private System.Windows.Forms.PictureBox pictDot1P;
        private System.Windows.Forms.PictureBox pictDot10P;
        private System.Windows.Forms.PictureBox pictDot100P;
        private System.Windows.Forms.PictureBox pictLB;
        private System.Windows.Forms.PictureBox pictUSB;

        public GARVIREL() {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Switches the scale on or off with one 9-byte feature report. When the scale is on and
        /// connected, the method sets bits 0 and 7, releases hold and stops the timers. Otherwise
        /// it clears bit 0, sets bit 2, adjusts the bits for the scale type and restarts reading.
        /// isDeviceON and the unit change only after the write succeeds.
        /// </summary>
        private void btnONOFF_Click(object sender, System.EventArgs e) {

            try {
                byte[] ONOFFBUFFER = new byte[9];

                // Byte 0 stays 0, bytes 1 and 3 hold 160, byte 2 carries the command, and bytes 4
                // to 8 stay zero.
                ONOFFBUFFER[0] = 0;
                ONOFFBUFFER[1] = 160;
                ONOFFBUFFER[3] = 160;

                if (isDeviceON && isConnected) {
                    int temp;
                    // Example: from 222, this gives 222 | 1 | 128 = 223.
                    temp = scaleCommand | 1 | 128;
                    scaleCommand = (byte)temp;
                    // The buffer takes the byte now, so the bit 2 that Hold(false) sets next is
                    // not in this off report, though it stays in scaleCommand.
                    ONOFFBUFFER[2] = scaleCommand;

                    // Hold sends its own report before the off report, and the timers stop so no
                    // read or flash tick runs while the scale is switched off.
                    Hold(false);
                    timerHold.Enabled = false;
                    tHold.Enabled = false;
                    timerRead.Enabled = false;

                    DrawAll(false);
                    // The lock icon is hidden before the write, so it stays hidden even if the
                    // write fails.
                    pictLock.Visible = false;
                } else {
                    int temp;

                    // In C#, & binds tighter than |, so this is (scaleCommand & 254) | 4: clear
                    // bit 0, then set bit 2. Example from the starting value 255: 255 & 254 = 254,
                    // and | 4 leaves 254.
                    temp = scaleCommand & 254 | DeviceHoldOFF;
                    // For scale type 1, bit 3 is cleared and bits 4 and 5 are set, which turns 254
                    // into 246. For any other type, bits 0 and 5 are cleared and bits 3 and 4 are
                    // set, which turns 254 into 222. Bit 7 is then set, which leaves both values
                    // unchanged.
                    if (currentScale == 1) {
                        temp = temp & 247 | 48;
                    } else {
                        temp = temp & 222 | 24;
                    }
                    temp = temp | 128;
                    scaleCommand = (byte)temp;
                    ONOFFBUFFER[2] = scaleCommand;

                    // Reading is enabled before the report is written, so it runs even if the
                    // write fails.
                    timerRead.Interval = 400;
                    timerRead.Enabled = true;
                }

                // A false result leaves isDeviceON and the unit unchanged. An exception skips to
                // the catch, which shows its message in lblError.
                bool result = ExecuteCommand(ONOFFBUFFER);
                if (result) {
                    lblError.Text = "Success";
                    // isDeviceON has not changed since the branch above, so this picks the same
                    // case as the command that was just sent.
                    if (isDeviceON && isConnected) {
                        isDeviceON = false;
                        pictDigit10000P.Visible = false;
                        timerRead.Enabled = false;
                    } else {
                        // Example: currentScale 1 goes to ChangeUnit(7) with kilograms checked,
                        // and any other value goes to ChangeUnit(3) with fractional pound-ounce
                        // checked. ChangeUnit disables timerRead, sleeps 200 ms and enables it
                        // again.
                        if (currentScale == 1)   //Gram
                        {
                            ChangeUnit(7);
                            rdoKg.Checked = true;
                        } else // pound-ounce
                          {
                            ChangeUnit(3);
                            rdoLBOZFract.Checked = true;
                        }
                        isDeviceON = true;
                        timerRead.Enabled = true;
                    }
                }
            } catch (Exception ex) {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Writes one buffer as a feature report through the handle that FindTheHid opened and
        /// returns the result of Write. Exceptions are rethrown, so a caller gets either Write's
        /// bool or an exception, never a false from the catch.
        /// </summary>
        private Boolean ExecuteCommand(byte[] OutBuffer) {
            Boolean success = true;

            try {

                HID_GARVIREL_Application.Hid.OutFeatureReport myOutputReport = new HID_GARVIREL_Application.Hid.OutFeatureReport();
                success = myOutputReport.Write(OutBuffer, _HIDHandle);

            } catch (Exception ex) {
                success = false;
                throw ex;
            }

            return success;
        }

        /// <summary>
        /// Finds if the HID is out there.
        /// </summary>
        private Boolean FindTheHid() {

            // Enumerates HID paths, opens each with zero access, compares vendor and product IDs,
            // and keeps the first match open in _HIDHandle. After a match it registers for
            // notifications, reads capabilities and opens the read and write handles. Any
            // exception makes it return false.
            bool result = false;
            // Room for 128 paths. The array is passed by ref, so FindDeviceFromGuid may replace
            // it, and the loop bound follows whatever array comes back.
            String[] _DevicePathName = new String[128];
            System.Guid _HidGuid = new System.Guid();
            Int32 iHidIndex = 0;
            int VendorID = 0;
            int ProductID = 0;
            int ExecuteResult;

            try {

                HID_GARVIREL_Application.FileIOApiDeclarations.SECURITY_ATTRIBUTES lpSecurityAttributes;
                lpSecurityAttributes = new HID_GARVIREL_Application.FileIOApiDeclarations.SECURITY_ATTRIBUTES();

                // Make sure to use a valid GUID.
                _HidGuid = System.Guid.Empty;
                // Cleared first, so a failed search returns false even after an earlier success.
                _MyDeviceDetected = false;

                lpSecurityAttributes.lpSecurityDescriptor = 0;
                // 1 stands for true here, so the attributes allow handle inheritance. nLength must
                // be the structure's marshalled size.
                lpSecurityAttributes.bInheritHandle = Convert.ToInt32(true);
                lpSecurityAttributes.nLength = Marshal.SizeOf(lpSecurityAttributes);

                // Get the device's VendorID and ProductID from hex strings.
                VendorID = short.Parse("4D9", NumberStyles.HexNumber);
                ProductID = short.Parse("8010", NumberStyles.HexNumber);

                // HidD_GetHidGuid fills _HidGuid with the HID interface class GUID, replacing the
                // empty value set above.
                HID_GARVIREL_Application.HidApiDeclarations.HidD_GetHidGuid(ref _HidGuid);

                // Fills an array with the device path names of all attached HIDs.
                result = _MyDeviceManagement.FindDeviceFromGuid(_HidGuid, ref _DevicePathName);

                // If there is at least one HID, attempt to read the Vendor ID and Product ID
                // of each device until there is a match or all devices have been examined.

                if (result) {
                    // The loop runs at least once and advances the index after every device, valid
                    // or not, until a match or the end of the array.
                    iHidIndex = 0;

                    do {
                        //
                        // ***
                        // API function: CreateFile
                        //
                        // Purpose: Retrieves a handle to the device.
                        //
                        // Accepts:
                        // A device path name returned by SetupDiGetDeviceInterfaceDetail
                        // The type of access requested (read/write).
                        // FILE_SHARE attributes to allow other processes to access the device while this handle is open.
                        // A Security structure or IntPtr.Zero. 
                        // A creation disposition value. Use OPEN_EXISTING for devices.
                        // Flags and attributes for files. Not used for devices.
                        // Handle to a template file. Not used. 
                        //
                        // Returns: a handle without read or write access. 
                        // This enables obtaining information about all HIDs, even system
                        // keyboards and mice. 
                        // Separate handles are used for reading and writing.
                        // ***

                        // ***
                        //  API call:CreateFile
                        //
                        // Open the handle to the device 
                        // ***
                        _HIDHandle = HID_GARVIREL_Application.FileIOApiDeclarations.CreateFile(_DevicePathName[iHidIndex], 0, HID_GARVIREL_Application.FileIOApiDeclarations.FILE_SHARE_READ | HID_GARVIREL_Application.FileIOApiDeclarations.FILE_SHARE_WRITE, ref lpSecurityAttributes, HID_GARVIREL_Application.FileIOApiDeclarations.OPEN_EXISTING, 0, 0);

                        // An invalid handle skips the device without closing anything.
                        if ((_HIDHandle != HID_GARVIREL_Application.FileIOApiDeclarations.INVALID_HANDLE_VALUE)) {
                            // The returned handle is valid, 
                            // so find out if this is the device we're looking for.

                            //
                            // ***
                            // API function: HidD_GetAttributes
                            //
                            // Purpose: Retrieves a HIDD_ATTRIBUTES structure containing the Vendor ID, 
                            // Product ID, and Product Version Number for a device.
                            //
                            // Accepts: 
                            // A handle returned by CreateFile.
                            // A pointer to receive a HIDD_ATTRIBUTES structure.
                            //
                            // Returns: 
                            // True on success, False on failure.
                            // ***

                            // Set the Size property of the Attributes structure.
                            _MyHID.DeviceAttributes.Size = Marshal.SizeOf(_MyHID.DeviceAttributes);

                            // Get the Attributes structure for the device.
                            ExecuteResult = HID_GARVIREL_Application.HidApiDeclarations.HidD_GetAttributes(_HIDHandle, ref _MyHID.DeviceAttributes);

                            // HidD_GetAttributes returns nonzero on success.
                            if ((ExecuteResult != 0)) {
                                // Find out if the device matches the one we're looking for.
                                if ((_MyHID.DeviceAttributes.VendorID == VendorID) & (_MyHID.DeviceAttributes.ProductID == ProductID)) {
                                    // On a match _HIDHandle is left open, because ExecuteCommand
                                    // and the capability calls below use it.
                                    _MyDeviceDetected = true;
                                    // Save the DevicePathName for OnDeviceChange().
                                    _MyDevicePathName = _DevicePathName[iHidIndex];
                                } else {
                                    // A non-matching device has its handle closed before the next
                                    // path is tried, so at most the matched handle stays open.
                                    _MyDeviceDetected = false;
                                    // Close the handle and try another device.
                                    ExecuteResult = HID_GARVIREL_Application.FileIOApiDeclarations.CloseHandle(_HIDHandle);
                                }
                            } else {
                                _MyDeviceDetected = false;
                                // Close the handle and try another device.
                                ExecuteResult = HID_GARVIREL_Application.FileIOApiDeclarations.CloseHandle(_HIDHandle);
                            }

                        }
                        // Increment the index to look at the next element of the array.
                        iHidIndex++;
                    }
                    // Do until the device is found or all elements have been examined.
                    while (!((_MyDeviceDetected | iHidIndex == _DevicePathName.Length)));
                }

                // currentStatus is set only when currentScale is 0, and that flag is what enables
                // the hold button.
                if (_MyDeviceDetected) {
                    if (currentScale == 0) {
                        currentStatus = true;
                    }
                    // Register for device removal notification.
                    result = _MyDeviceManagement.RegisterForDeviceNotifications(_MyDevicePathName, Handle, _HidGuid, ref _DeviceNotificationHandle);

                    // Get details of the device's capabilities.
                    _MyHID.Capabilities = _MyHID.GetDeviceCapabilities(_HIDHandle);

                    // Usage, buffer count, read and write handles and the queue flush are set up
                    // only when registration succeeded. Otherwise the method still returns true
                    // with only _HIDHandle open.
                    if (result) {
                        // Gets the device's Usage and UsagePage from the Capabilities structure.
                        HIDUsage = _MyHID.GetHIDUsage(_MyHID.Capabilities);

                        int BufferSize = 0;
                        // Get the Input Report buffer size.
                        _MyHID.GetNumberOfInputBuffers(_HIDHandle, ref BufferSize);

                        //
                        // ***
                        // API function
                        //
                        // Overlapped structures must be used with ReadFile and WriteFile to prevent these calls from blocking.
                        // When used with CreateFile, the file must be opened with 
                        // the overlapped flag set.
                        // And read write should be shared
                        // ***
                        // 
                        // Get a handle for reading Input Reports.
                        _ReadHandle = HID_GARVIREL_Application.FileIOApiDeclarations.CreateFile(_MyDevicePathName, HID_GARVIREL_Application.FileIOApiDeclarations.GENERIC_READ, HID_GARVIREL_Application.FileIOApiDeclarations.FILE_SHARE_READ | HID_GARVIREL_Application.FileIOApiDeclarations.FILE_SHARE_WRITE, ref lpSecurityAttributes, HID_GARVIREL_Application.FileIOApiDeclarations.OPEN_EXISTING, HID_GARVIREL_Application.FileIOApiDeclarations.FILE_FLAG_OVERLAPPED, 0);

                        // The write handle is opened only when the read handle is valid, and
                        // without the overlapped flag.
                        if ((_ReadHandle != HID_GARVIREL_Application.FileIOApiDeclarations.INVALID_HANDLE_VALUE)) {

                            //
                            // ***
                            //  API function: 'CreateFile
                            //
                            //  Purpose: Retrieves a handle to the device.
                            //
                            //  Accepts:
                            //  A device path name returned by SetupDiGetDeviceInterfaceDetail
                            //  The type of access requested (read/write).
                            //  FILE_SHARE attributes to allow other processes to access the device while this handle is open.
                            //  A Security structure or IntPtr.Zero. 
                            //  A creation disposition value. Use OPEN_EXISTING for devices.
                            //  Flags and attributes for files. Not used for devices.
                            //  Handle to a template file. Not used. 
                            //
                            //  Returns: a handle
                            // ***

                            // Get a handle for writing Output Reports.
                            _WriteHandle = HID_GARVIREL_Application.FileIOApiDeclarations.CreateFile(_MyDevicePathName, HID_GARVIREL_Application.FileIOApiDeclarations.GENERIC_WRITE, HID_GARVIREL_Application.FileIOApiDeclarations.FILE_SHARE_READ | HID_GARVIREL_Application.FileIOApiDeclarations.FILE_SHARE_WRITE, ref lpSecurityAttributes, HID_GARVIREL_Application.FileIOApiDeclarations.OPEN_EXISTING, 0, 0);
                        }

                        //
                        // ***
                        //  API call: FlushQueue
                        //
                        //  Purpose: Clear the buffer of any initial reports.
                        // ***

                        _MyHID.FlushQueue(_ReadHandle);
                    }
                }
            } catch {
                // Any exception from the calls above is reported as no device found.
                _MyDeviceDetected = false;
            }

            return _MyDeviceDetected;
        }

        /// <summary>
        /// Sets the starting state, theme and model list, then reads the scale, chooses a unit,
        /// starts reading and restores the menu options. Settings must equal the exact string "1"
        /// to take effect; any other value or a missing key leaves the option unchecked.
        /// </summary>
        private void GARVIREL_Load(object sender, EventArgs e) {
            isDeviceON = false;
            // All bits are set, so the first power-on command starts from 255 and produces 222 or
            // 246, as traced in btnONOFF_Click.
            scaleCommand = 255;

            UnitNumber = 3;
            currentUnit = 4;
            currentScale = 0;

            List<String> SequenceList = new List<String>();
            ConfigHelper configFilter;

            Form frm = this.FindForm();

            // With the field's initial value "1", the blue USPS theme and the "USPS" configuration
            // section are used.
            if (strIsUSPS == "0") {
                frm.Text = "MiriRex - ";
                frm.BackColor = System.Drawing.Color.DarkGray;
                msOptions.BackColor = System.Drawing.Color.DarkGray;
                tsmOptions.ForeColor = System.Drawing.Color.Black;
                configFilter = (ConfigHelper)ConfigurationManager.GetSection("NONUSPS");
                statusStrip1.BackColor = System.Drawing.Color.DarkGray;
            } else {
                frm.Text = "Postal Scale - ";
                configFilter = (ConfigHelper)ConfigurationManager.GetSection("USPS");
                frm.BackColor = System.Drawing.Color.FromArgb(255, 1, 62, 145);
                msOptions.BackColor = System.Drawing.Color.FromArgb(255, 1, 62, 145);
                statusStrip1.BackColor = System.Drawing.Color.FromArgb(255, 1, 62, 145);
                tsmOptions.ForeColor = System.Drawing.Color.White;
                frm.ForeColor = System.Drawing.Color.White;
                btnHold.ForeColor = System.Drawing.Color.Black;
                btnONOFF.ForeColor = System.Drawing.Color.Black;
                btnTare.ForeColor = System.Drawing.Color.Black;
                statusStrip1.BackColor = System.Drawing.Color.FromArgb(255, 1, 62, 145);
            }

            // A missing section yields null and leaves the model list empty.
            if (configFilter != null) {
                foreach (FilterHashElement item in configFilter.HashKeys) {
                    SequenceList.Add(item.Key);
                }
            }

            comboBoxModel.DataSource = SequenceList;

            string strValue;
            try {
                // A missing or non-numeric setting makes int.Parse throw, and an out-of-range
                // index makes SelectedIndex throw. Both cases fall back to the first model.
                strValue = ConfigurationManager.AppSettings["LastSelectedModelIndex"];
                comboBoxModel.SelectedIndex = int.Parse(strValue);
            } catch {
                comboBoxModel.SelectedIndex = 0;
            }

            ToolTip ToolTip_GARVIREL;
            // Created with components, so the tooltip is disposed along with the form's other
            // components.
            ToolTip_GARVIREL = new System.Windows.Forms.ToolTip(components);
            ToolTip_GARVIREL.SetToolTip(this.btnTare, "Tare");
            ToolTip_GARVIREL.SetToolTip(this.btnHold, "Hold");
            ToolTip_GARVIREL.SetToolTip(this.btnONOFF, "ON/OFF");
            ToolTip_GARVIREL.SetToolTip(this.rdoOZ, "Ounce");
            ToolTip_GARVIREL.SetToolTip(this.rdoGm, "Gram");
            ToolTip_GARVIREL.SetToolTip(this.rdoKg, "Kilogram");
            ToolTip_GARVIREL.SetToolTip(this.rdoLB, "Pound only");
            ToolTip_GARVIREL.SetToolTip(this.rdoLBOZ, "Pound:Ounce only");
            ToolTip_GARVIREL.SetToolTip(this.rdoLBOZDec, "Pound:Ounce with decimal precision");
            ToolTip_GARVIREL.SetToolTip(this.rdoLBOZFract, "Pound:Ounce with fractional precision");

            // The code-created timers tick every second through the same handlers as timerHold and
            // timerTare.
            tHold.Interval = 1000;
            tHold.Tick += new EventHandler(timerHold_Tick);
            tTare.Interval = 1000;
            tTare.Tick += new EventHandler(timerTare_Tick);

            // ReadWeight runs before the unit is chosen, so the value of currentScale after the
            // read decides between ChangeUnit(3) and ChangeUnit(7).
            ReadWeight();

            if (currentScale == 0) {
                ChangeUnit(3);
            } else {
                ChangeUnit(7);
            }
            timerRead.Enabled = true;

            GetSystem();

            LoadImages();

            // TopMost follows the menu check.
            if (ConfigurationManager.AppSettings["IsAlwaysOnTop"] == "1") {
                tsmiAlwaysOnTop.Checked = true;
                frm.TopMost = tsmiAlwaysOnTop.Checked;
            }

            if (ConfigurationManager.AppSettings["IsRoundToInt"] == "1") {
                tsmiRoundToInteger.Checked = true;
            }

            // Clipboard sending takes precedence: when it is on, the USPS, UPS and Fedex settings
            // are not read.
            if (ConfigurationManager.AppSettings["IsSendToClip"] == "1") {
                tsmiSendWToClipboard.Checked = true;
            } else {
                if (ConfigurationManager.AppSettings["IsSendToUSPS"] == "1") {
                    tsmiSendWToUSPS.Checked = true;
                }

                if (ConfigurationManager.AppSettings["IsSendToUPS"] == "1") {
                    tsmiSendWToUPS.Checked = true;
                }

                if (ConfigurationManager.AppSettings["IsSendToFedex"] == "1") {
                    tsmiSendWToFedex.Checked = true;
                }
            }
        }

        /// <summary>
        /// Shows a Windows name in the status strip by mapping the platform and version numbers.
        /// Versions not listed leave the text empty.
        /// </summary>
        private void GetSystem() {
            var os = Environment.OSVersion;
            String ver = "";
            // Example: Win32NT 6.1 enters case 6, starts as "Windows Vista" and becomes "Windows
            // 7". Version 6.4 stays "Windows Vista".
            switch (os.Platform) {
                case PlatformID.Win32Windows:
                    int MinVer = os.Version.Minor;
                    switch (MinVer) {
                        case 0:
                            ver = "Windows 95";
                            break;
                        case 10:
                            ver = "Windows 98";
                            break;
                        case 90:
                            ver = "Windows ME";
                            break;
                    }
                    break;
                case PlatformID.Win32NT:

                    // Environment.OSVersion can report 6.2 on newer Windows when the process is
                    // not declared compatible with them, and that value lands on "Windows 8".
                    switch (os.Version.Major) {
                        case 3:
                            ver = "Windws NT 3.51";
                            break;
                        case 4:
                            ver = "Windows NT 4";
                            break;
                        case 5:
                            if (os.Version.Minor == 0)
                                ver = "Windows 2000";
                            if (os.Version.Minor == 1)
                                ver = "Windows XP";
                            if (os.Version.Minor == 2)
                                ver = "Windows Server 2003";
                            break;
                        case 6:
                            ver = "Windows Vista";
                            if (os.Version.Minor == 0)
                                ver = "Windows Vista";
                            if (os.Version.Minor == 1)
                                ver = "Windows 7";
                            if (os.Version.Minor == 2)
                                ver = "Windows 8";
                            if (os.Version.Minor == 3)
                                ver = "Windows 8.1";
                            break;
                        case 10:
                            ver = "Windows 10";
                            break;
                    }
                    break;
            }
            tssDevicePlatform.Text = ver;
        }

        /// <summary>
        /// Works only when currentStatus is true. Each click flips tHold and sends the hold or
        /// release command that matches its new state.
        /// </summary>
        private void btnHold_Click(object sender, System.EventArgs e) {
            if (currentStatus) {
                tHold.Enabled = !tHold.Enabled;
                Hold(tHold.Enabled);

            }
        }

        /// <summary>
        /// Sends a hold or release report built from scaleCommand. Hold clears bit 2 and release
        /// sets it, and bit 7 is always set. Example: 222 becomes 218 on hold and 222 again on
        /// release. The write result is ignored, so the lock icon and scaleCommand change either
        /// way. Exceptions are shown in lblError.
        /// </summary>
        public void Hold(bool isHold) {
            try {
                byte[] HoldBUFFER = new byte[9];
                int temp;

                if (isHold) {
                    HoldFlashTimes = 0;
                    pictLock.Visible = true;
                    temp = scaleCommand & 251;
                } else {
                    pictLock.Visible = false;
                    temp = scaleCommand | DeviceHoldOFF;
                }

                // Same layout as the power report: bytes 1 and 3 hold 160, and byte 2 carries the
                // command.
                HoldBUFFER[0] = 0;
                HoldBUFFER[1] = 160;
                HoldBUFFER[3] = 160;

                temp = temp | 128;

                scaleCommand = (byte)temp;
                HoldBUFFER[2] = scaleCommand;

                ExecuteCommand(HoldBUFFER);

            } catch (Exception ex) {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Maps a unit index to currentUnit and passes it to ChangeUnitBasic. Indexes 0 to 3 map to
        /// index + 1, and 4 maps to 4 but is sent as 3. Index 5 maps to 1, and any other index
        /// keeps the previous currentUnit. Example: ChangeUnit(3) sends 4, and a following
        /// ChangeUnit(7) sends 4 again.
        /// </summary>
        void ChangeUnit(short index) {
            // Reads stop while the unit changes and restart only after the 200 ms pause.
            timerRead.Enabled = false;
            UnitNumber = index;
            dotunit = index;
            if (index <= 3) {
                currentUnit = index + 1;
            } else {
                if (index == 4) {
                    currentUnit = 4;
                }

                if (index == 5) {
                    currentUnit = 1;
                }
            }

            basicUnit = currentUnit;
            if (index == 4 && basicUnit == 4) {
                basicUnit = 3;
            }

            ChangeUnitBasic(basicUnit);
            // Sleeps on the calling thread, here the UI thread, so the form does not respond for
            // 200 ms.
            Thread.Sleep(200);
            timerRead.Enabled = true;
        }
    }
}
