/*
 * Reads a drive's S.M.A.R.T data through the native SmartTool.dll and reduces it to one error
 * flag. Get_Smart fills a 512-byte unmanaged buffer, and Get_Error decides whether the read
 * failed. Only after a successful read is a 16-bit code at offset 0x10 decoded.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DataLibrary.Util
{
	/// <summary>
	/// 記憶媒体のS.M.A.R.Tデータを読み取るツール(ユーティリティ)。
	/// </summary>
	public static class CheckDriveSmart
	{
		#region DLL

		/// <summary>
		/// S.M.A.R.T取得
		/// </summary>
		/// <param name="drive">C:\の C</param>
		/// <param name="buffer">S.M.A.R.T情報</param>
		/// <param name="len">サイズ</param>
		/// <param name="bytesreturned">不明</param>
		/// <returns>0以外のときエラー</returns>
		[DllImport("SmartTool.dll", EntryPoint = "Get_Smart", CallingConvention = CallingConvention.Cdecl)]
		extern private static int Get_Smart(char drive, IntPtr buffer, int len, IntPtr bytesreturned);

		/// <summary>
		/// エラーの取得
		/// </summary>
		/// <returns>0が正常</returns>
		[DllImport("SmartTool.dll", EntryPoint = "Get_Error", CallingConvention = CallingConvention.Cdecl)]
		extern private static int Get_Error();

		#endregion

		#region Public

		/// <summary>
		/// 記憶媒体のエラーを確認して返す。
		/// </summary>
		/// <param name="drive">ドライブ (例 'C')</param>
		/// <returns>エラー判定(true:エラーあり false:エラーなし)</returns>
		public static bool Check_Drive_SMART(char drive)
		{
			#region S.M.A.R.T読み込み

			IntPtr pBuffer = Marshal.AllocHGlobal(512);

			int bufferLen = 0;

			IntPtr pBytesReturned = Marshal.AllocHGlobal(4);

			Get_Smart(drive, pBuffer, bufferLen, pBytesReturned);

			// S.M.A.R.T取得のエラー判定
			if (Get_Error() != 0)
			{
				// A failed read skips the later frees, so both unmanaged blocks are released here
				// before reporting an error.
				Marshal.FreeHGlobal(pBuffer);
				Marshal.FreeHGlobal(pBytesReturned);
				return true;
			}

			#endregion

			byte[] byteBuffer = new byte[512];

			Marshal.Copy(pBuffer, byteBuffer, 0, 512);

			Marshal.FreeHGlobal(pBuffer);
			Marshal.FreeHGlobal(pBytesReturned);

			byte[] byteFrom = new byte[2];
			Array.Copy(byteBuffer, 0x10, byteFrom, 0, 2);
			// Reversing makes BitConverter on a little-endian host read bytes 0x10 and 0x11 as a
			// big-endian value.
			Array.Reverse(byteFrom);

			#region エラー判定

			int errorCode = BitConverter.ToInt16(byteFrom, 0);

			// Only codes 1 to 0xFF report an error. For example, bytes 00 05 give 5 (true) and
			// bytes 01 00 give 256 (false).
			if (errorCode == 0 || errorCode >= 0x100)
			{
				return false;
			}
			else
			{
				return true;
			}

			#endregion
		}

		#endregion
	}
}
