using System;

namespace AVFunnySpace
{
    //delegates for calls from the download thread into the UI thread
    public delegate void ProgressChanged(int value);
    public delegate void SetTextDelegate(string text);
    public delegate void SetFlagDelegate(bool flag);
}
