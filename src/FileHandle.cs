/*
 * Owns a raw Win32 handle and releases it through kernel32 CloseHandle, either when Dispose is
 * called or, failing that, from the finalizer. Handles marked as files get FlushFileBuffers first.
 * The handle is set to zero after closing, so later Dispose calls and the finalizer do nothing.
 */
using System;
using System.Runtime.InteropServices;


namespace GaussianFWHMFit
{
    internal class FileHandle:IDisposable
    {
        private IntPtr handle;
        private bool isfile;

        [DllImport("kernel32.dll", SetLastError=true)]
        private static extern bool CloseHandle(IntPtr hObject);
        
        [DllImport("kernel32.dll", SetLastError=true)]
        private static extern bool FlushFileBuffers(IntPtr hFile);
        
        private FileHandle():this(IntPtr.Zero,false)
        {
        }
        
        public FileHandle(IntPtr FileHandle):this(FileHandle,false)
        {
        }
        
        public FileHandle(IntPtr FileHandle,bool IsFile)
        {
            handle=FileHandle;
            isfile=IsFile;
        }
        
        #region Dispose Pattern
        
        public void Dispose()
        {
            Dispose(true);
        }
        
        protected virtual void Dispose(bool Disposing)
        {
            if (IsValid)
            {
                //Flush Buffers for Files
                if (isfile) FlushFileBuffers(handle);
                CloseHandle(handle);
                handle=IntPtr.Zero;
            }
            // After an explicit Dispose the finalizer is no longer needed, because the handle has
            // already been closed.
            if (Disposing) GC.SuppressFinalize(this);
        }

        #region IsValid

        public bool IsValid
        {
            get
            {
                bool retval=!(handle.Equals(IntPtr.Zero));
                // A handle counts as valid only if it is non-zero and positive as an int. For
                // example, -1 fails this test, so Dispose never passes it to CloseHandle.
                if (retval) retval=(int) handle>0;
                return retval;
            }
        }

        #endregion IsValid

        
        ~FileHandle()
        {
            Dispose(false);
        }
        
        #endregion Dispose Pattern

        #region Handle

        public IntPtr Handle
        {
            get {return handle;}
        }

        #endregion

    }
}
