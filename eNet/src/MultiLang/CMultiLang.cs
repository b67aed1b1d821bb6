/*
 * Wraps a native text-table handle that the constructor opens from a file path, getText reads
 * strings from by tag, and Dispose frees before suppressing finalization.
 */
namespace eNet.MultiLang
{
    using System;

    public class CMultiLang
    {
        private int handle;

        public CMultiLang(string filePath)
        {
            this.handle = Module.NewMultiLangHandle(filePath);
            Module._controlfp(0xfffffffb, 0x8001f);
        }

        /// <summary>
        /// Opens the table for the user's language under the install path; without one, the
        /// English table.
        /// </summary>
        public CMultiLang()
            : this(getTablePath(Module.GetUserDefaultLangID()))
        {
        }

        private static string getTablePath(int langId)
        {
            // The id is written as four uppercase hex digits, so 1041 (0x411) gives
            // res\lang\0411.lng; a missing file falls back to 0409.lng.
            string path = String.Format(@"{0}\res\lang\{1:X4}.lng", Module.getInstallPath(), langId);
            if (!System.IO.File.Exists(path))
                path = String.Format(@"{0}\res\lang\0409.lng", Module.getInstallPath());
            return path;
        }

        public unsafe string getText(string tag)
        {
            ushort* text = null;
            Module.GetMultiLangText(this.handle, tag, &text);
            // The native call sets text to a null-terminated wide-character buffer, which is
            // copied here into a managed string.
            return new string((char*)text);
        }

        public void Dispose()
        {
            Module.DeleteMultiLangHandle(this.handle);
            this.__dtor();
        }

        public string getInstallPath()
        {
            return Module.getInstallPath();
        }

        public int getHandle()
        {
            return this.handle;
        }

        public void __dtor()
        {
            GC.SuppressFinalize(this);
        }
    }
}
