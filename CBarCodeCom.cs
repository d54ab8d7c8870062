namespace ELTEST
{
    /// <summary>
    /// The barcode scanner's serial link. Open gives 1 when the port opened and 0 when it could
    /// not, so the reading thread can keep retrying.
    /// </summary>
    class CBarCodeCom : CPLCCom
    {
        public void Close()
        {
            if (SpComm.IsOpen)
            {
                SpComm.Close();
            }
        }
    }
}
