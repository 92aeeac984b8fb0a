// Declares the interop types that this folder names and lacks: the coclass interface iScanner (the
// default interface _iScanner under the coclass name, as tlbimp makes it) and the event interface
// __iScanner_Event that iScannerClass and __iScanner_EventProvider implement.
namespace ScanControlCOMProxy {
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("56167F5E-0108-43BA-AA55-9263DB7A99A8")]
    [System.Runtime.InteropServices.CoClass(typeof(iScannerClass))]
    public interface iScanner : _iScanner, __iScanner_Event {
    }
    
    [System.Runtime.InteropServices.ComEventInterface(typeof(__iScanner), typeof(__iScanner_EventProvider))]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface __iScanner_Event {
        
        event __iScanner_ObjectCountEventHandler ObjectCount;
        
        event __iScanner_ProgressPercentEventHandler ProgressPercent;
        
        event __iScanner_ResetProgressEventHandler ResetProgress;
        
        event __iScanner_ProgressMessageEventHandler ProgressMessage;
        
        event __iScanner_cRaiseErrorEventHandler cRaiseError;
    }
}
