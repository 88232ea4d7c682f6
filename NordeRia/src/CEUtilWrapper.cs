/*
 * Declares the native entry points of ceutil.dll along with the flag values and structures they
 * take. CeSvcOpen, CeSvcOpenEx and CeSvcEnumProfiles write a handle through a ref IntPtr, and the
 * value calls (get, set, delete) take that handle as hSvc until CeSvcClose releases it. CeSvcAdd
 * and CeSvcQueryInfo take a raw byte array rather than one of the structs, so the caller copies
 * struct data into and out of that buffer. Each import has an ANSI form and, for most of them, a W
 * form that marshals strings as UTF-16.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace NordeRia
{
   class CEUtilWrapper
   {
      #region Flags

      /// <summary>
      /// Members without an explicit value count up from the member before them, so USER is 1,
      /// DEVICE_SELECTED is 5 and SYNCX is 13. A member must be cast to UInt32 to pass it as uSvc.
      /// </summary>
      public enum CeConfigRegistryFlags
      {
         /* CESVC_ROOT_COMMON and CESVC_ROOT_MACHINE refers to HKLM (physical device)
          * HKLM\Comm\ActiveSync\Services or
          * HKLM\Comm\ActiveSync\Services\Common
          */
         CESVC_ROOT_COMMON = 0,
         /// <summary>
         /// This is an alias of CESVC_ROOT_COMMON with the same value 0, so CESVC_ROOT_USER, which
         /// follows it, becomes 1.
         /// </summary>
         CESVC_ROOT_MACHINE = 0,
         // CESVC_ROOT_USER refers to \GUEST or HKCU
         CESVC_ROOT_USER,
         //\DEVICES
         CESVC_DEVICES,
         //\DEVICES\PID_nn_VID_aaaa
         CESVC_DEVICEX,
         /* \DEVICES\DEFAULT
          * Default for this application reference CE_DEFAULT_DEVICE_KEY
          */
         CESVC_DEVICE,
         /* \DEVICES\SELECTED
          * Selected device 
          */
         CESVC_DEVICE_SELECTED,
         /* CESVC_SERVICES and CESVC_SERVICES_USER refers to
          * \SERVICES (active profile) or
          * \GUEST\SERVICES --OR-- HKCU\COMM\ACTIVESYNC
          */
         CESVC_SERVICES,
         /// <summary>
         /// This is an alias with value 6, so CESVC_SERVICES_COMMON, which follows it, is 7 rather
         /// than 8.
         /// </summary>
         CESVC_SERVICES_USER = CESVC_SERVICES,
         // CESVC_SERVICES_COMMON refers to HKLM\Comm\ActiveSync\Services\Common
         CESVC_SERVICES_COMMON,
         /* CESVC_SYNC and CESVC_SYNC_COMMON refers to
          * \SERVICES\SYNC (active profile) or
          * \SERVICES\SYNC\COMMON or
          * HKLM\Comm\ActiveSync\Services
          */
         CESVC_SYNC,
         /// <summary>
         /// Unlike the aliases above, this gets its own value 9, one past CESVC_SYNC at 8.
         /// </summary>
         CESVC_SYNC_COMMON,
         // \FILTERS  HKLM\Comm\ActiveSync\Filters
         CESVC_FILTERS,
         // CESVC_SPECIAL_DEFAULTS refers to \SERVICES\SpeclaDefaults
         CESVC_SPECIAL_DEFAULTS,
         // CESVC_CUSTOM_MENU refers to HKLM\Comm\ActiveSync\Services\CustomMenus
         CESVC_CUSTOM_MENUS,
         // CESVC_SYNCX refers to REGROOT_MACHINE32_SYNC
         CESVC_SYNCX
      };

      /// <summary>
      /// The device-id imports return UInt32, so comparing against -1 needs an unchecked cast. The
      /// value -1 appears as 0xFFFFFFFF on the UInt32 side.
      /// </summary>
      public const int DEVICE_GUEST = (-1);
      public const int DEVICE_INVALID = 0;

      /// <summary>
      /// The SVC_FLAG values are single bits that can be combined with OR. They are int while
      /// dwSvcFlags is UInt32, so a cast is needed when passing them.
      /// </summary>
      public const int SVC_FLAG_GUEST = 0x0001;

      public const int SVC_FLAG_CURRENT_PROFILE = 0x0002;

      public const int SVC_FLAG_PROFILE = 0x0004;

      public const int SVC_FLAG_ALL_PROFILES = 0x0008;

      public const int SVC_FLAG_COMMON = 0x0010;

      /// <summary>
      /// Equals 0x01|0x02|0x04|0x08|0x10, the OR of all five flags above.
      /// </summary>
      public const int SVC_FLAG_ALL = 0x001F;

      #endregion

      #region Structure

      /// <summary>
      /// Sequential layout with four 32-bit fields gives 16 bytes. The same four fields begin
      /// SVCINFO_SYNC and SVCINFO_SYNCW.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack = 4)]
      public struct SVCINFO_GENERIC
      {
         public UInt32 cbSize;
         public UInt32 Flags;
         public UInt32 ProfileId;
         public Int32 Enabled;
      } ;

      /// <summary>
      /// With no CharSet set, each string marshals as a pointer to an ANSI string. The struct is 24
      /// bytes in a 32-bit process and 32 bytes in a 64-bit one.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack = 4)]
      public struct SVCINFO_SYNC
      {
         public UInt32 cbSize;
         public UInt32 Flags;
         public UInt32 ProfileId;
         public Int32 Enabled;
         public string DisplayName;    //defined as LPSTR in C++ struct
         public string ProgId;         //defined as LPSTR in C++ struct
      } ;

      /// <summary>
      /// Wide variant with the same layout; its strings marshal as Unicode.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
      public struct SVCINFO_SYNCW
      {
         public UInt32 cbSize;
         public UInt32 Flags;
         public UInt32 ProfileId;
         public Int32 Enabled;
         /// <summary>
         /// Each string field marshals as a pointer to a UTF-16 string, so the layout matches
         /// SVCINFO_SYNC.
         /// </summary>
         public string DisplayName;
         public string ProgId;
      } ;
      #endregion

      #region Ceutil.dll API

      /// <summary>
      /// These imports set no CharSet, so strings are passed as ANSI on this framework; the
      /// W-suffixed entry points below set CharSet.Unicode. A byte array is passed as a pointer to
      /// its first element.
      /// </summary>
      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcAdd(string pszSvcName, string pszSvcClass, Byte[] pSvcInfo);

      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcRemove(string pszSvcName, string pszSvcClass, UInt32 dwSvcFlags);

      /// <summary>
      /// cbBuffer is passed separately from the array, so it must not exceed pSvcInfo.Length. [In,
      /// Out] makes what the native side writes visible in the array afterwards.
      /// </summary>
      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcQueryInfo(string pszSvcName, string pszSvcClass, [In, Out] Byte[] pSvcInfo, UInt32 cbBuffer);

      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcDelete(System.IntPtr hSvc);

      /// <summary>
      /// The Boolean parameter marshals as a 4-byte Win32 BOOL. phSvc receives the handle that the
      /// value calls and CeSvcClose take.
      /// </summary>
      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcOpen(UInt32 uSvc, string pszPath, System.Boolean fCreate, ref IntPtr phSvc);

      /// <summary>
      /// hSvcRoot is a handle from an earlier open, and pszPath is resolved beneath it.
      /// </summary>
      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcOpenEx(IntPtr hSvcRoot, string pszPath, Boolean fCreate, ref IntPtr phSvc);

      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcClose(IntPtr hSvc);

      /// <summary>
      /// The StringBuilder capacity should be at least cbVal; for example, new StringBuilder(260)
      /// goes with a cbVal of 260.
      /// </summary>
      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcGetString(IntPtr hSvc, string pszValName, [Out][MarshalAs(UnmanagedType.LPStr)] System.Text.StringBuilder pszFile, UInt32 cbVal);

      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcSetString(IntPtr hSvc, string pszValName, string pszVal);

      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcGetDword(IntPtr hSvc, string pszValName, ref int pdwVal);

      /// <summary>
      /// Takes int here, while CeSvcSetDwordW takes UInt32.
      /// </summary>
      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcSetDword(IntPtr hSvc, string pszValName, int pwdVal);

      /// <summary>
      /// Pass ref buffer[0] so that the native side gets the address of the whole array. The array
      /// length must cover the count passed in pcbVal.
      /// </summary>
      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcGetBinary(IntPtr hSvc, string pszValName, ref Byte pszVal, ref int pcbVal);

      /// <summary>
      /// As with the getter, ref buffer[0] passes the array's address, and cbVal must not exceed
      /// buffer.Length.
      /// </summary>
      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcSetBinary(IntPtr hSvc, string pszValName, ref byte pszVal, UInt32 cbVal);

      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcDeleteVal(IntPtr hSvc, string pszValName);

      [DllImport("ceutil.dll")]
      public static extern UInt32 CeGetDeviceId();

      [DllImport("ceutil.dll")]
      public static extern UInt32 CeGetSelectedDeviceId();

      [DllImport("ceutil.dll")]
      public static extern UInt32 CeSvcEnumProfiles(ref IntPtr phSvc, UInt32 lProfileIndex, ref UInt32 plProfile);

      [DllImport("ceutil.dll", CharSet = CharSet.Unicode)]
      public static extern UInt32 CeSvcOpenW(UInt32 uSvc, string pszPath, System.Boolean fCreate, ref IntPtr phSvc);

      [DllImport("ceutil.dll", CharSet = CharSet.Unicode)]
      public static extern UInt32 CeSvcOpenExW(IntPtr hSvcRoot, string pszPath, Boolean fCreate, ref IntPtr phSvc);

      /// <summary>
      /// With CharSet.Unicode, the StringBuilder holds UTF-16 characters, so a capacity of n
      /// characters spans 2n bytes.
      /// </summary>
      [DllImport("ceutil.dll", CharSet = CharSet.Unicode)]
      public static extern UInt32 CeSvcGetStringW(IntPtr hSvc, String pszValName, System.Text.StringBuilder pszVal, UInt32 cbVal);

      [DllImport("ceutil.dll", CharSet = CharSet.Unicode)]
      public static extern UInt32 CeSvcSetStringW(IntPtr hSvc, String pszValName, string pszVal);

      [DllImport("ceutil.dll", CharSet = CharSet.Unicode)]
      public static extern UInt32 CeSvcGetDwordW(IntPtr hSvc, String pszValName, ref int pdwVal);

      [DllImport("ceutil.dll", CharSet = CharSet.Unicode)]
      public static extern UInt32 CeSvcSetDwordW(IntPtr hSvc, string pszValName, UInt32 dwVal);

      [DllImport("ceutil.dll", CharSet = CharSet.Unicode)]
      public static extern UInt32 CeSvcGetBinaryW(IntPtr hSvc, string pszValName, ref Byte pszVal, ref int pcbVal);

      [DllImport("ceutil.dll", CharSet = CharSet.Unicode)]
      public static extern UInt32 CeSvcSetBinaryW(IntPtr hSvc, string pszValName, ref byte pszVal, UInt32 cbVal);

      [DllImport("ceutil.dll", CharSet = CharSet.Unicode)]
      public static extern UInt32 CeSvcDeleteValW(IntPtr hSvc, string pszValName);

      #endregion
   }
}
