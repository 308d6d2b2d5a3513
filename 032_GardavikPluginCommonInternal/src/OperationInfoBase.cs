using System;
using System.Diagnostics;
using System.IO;
using System.Security.Permissions;

namespace Gardavik.Plugin.Common.Internal
{
	/// <summary>
	/// Base class for operation information class extensions.
	/// </summary>
	public abstract class OperationInfoBase
	{
		/// <summary>
		/// The result is cached for the process; it is a plain static with no locking, so
		/// concurrent first reads may both compute it, with the same result.
		/// </summary>
		private static bool? _isInDesignMode;

		/// <summary>
		/// Gets a value indicating whether this instance is handling error.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is handling error; otherwise, <c>false</c>.
		/// </value>
		public abstract bool IsHandlingError { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is in design mode (in Visual Studio).
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is in design mode ; otherwise, <c>false</c>.
		/// </value>
		public static bool IsInDesignMode
		{
			get
			{
				if (!_isInDesignMode.HasValue)
				{
					_isInDesignMode = DetermineIsInDesignMode();
				}

				return _isInDesignMode.Value;
			}
		}

		[SecurityPermission(SecurityAction.Demand, Unrestricted = true)]
		private static bool DetermineIsInDesignMode()
		{
			// Design mode is detected only by the current process being named devenv, compared
			// case-insensitively.
			return Process.GetCurrentProcess().ProcessName.Equals("devenv", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Ensures that the specified path is an absolute path, combine with the current Application
		/// directory if the input path is relative.
		/// </summary>
		/// <param name="path">The path to make sure is absolute.</param>
		/// <returns>The absolute path.</returns>
		public static string GetAbsolutePath(string path)
		{
			string absolutePath;
			// A rooted path is returned unchanged; a relative path is resolved against the
			// application base directory rather than the current directory.
			if (Path.IsPathRooted(path))
			{
				absolutePath = path;
			}
			else
			{
				// For example, with a base directory of C:\App\, "data\x.csv" gives
				// C:\App\data\x.csv.
				absolutePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
			}

			return absolutePath;
		}

		/// <summary>
		/// Gets a value indicating whether this instance is running in 32 bit process.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is running in 32 bit mode; otherwise, <c>false</c>.
		/// </value>
		public static bool Is32BitProcess
		{
			// Pointer size is 4 bytes in a 32-bit process and 8 in a 64-bit one.
			get { return IntPtr.Size == 4; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is running in 64 bit process.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is running in 64 bit mode; otherwise, <c>false</c>.
		/// </value>
		public static bool Is64BitProcess
		{
			get { return IntPtr.Size == 8; }
		}
	}
}
