namespace eNet.MultiLang
{
    using System;

    public class CMultiLang
    {
        private int handle;

        /// <summary>
        /// Keeps the handle from Module for later text lookups, then resets the floating-point
        /// control word.
        /// </summary>
        public CMultiLang(string filePath)
        {
            this.handle = Module.NewMultiLangHandle(filePath);
            Module._controlfp(0xfffffffb, 0x8001f);
        }

        public string getInstallPath()
        {
            return Module.aoy();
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
