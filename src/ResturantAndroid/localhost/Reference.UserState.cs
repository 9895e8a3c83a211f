namespace ResturantAndroid.localhost {
    
    // Mono for Android's SoapHttpClientProtocol (mcs, the mobile profile) lets any number of calls without a user state be
    // outstanding at once, as the app does (e.g. retMizReservation and retMiz when an order opens). The desktop Mono's one
    // (reference source) refuses a second call with the same state: each call is given a state of its own here.
    public partial class IRestrurantDBservice {
        
        new void InvokeAsync(string methodName, object[] parameters, System.Threading.SendOrPostCallback callback, object userState) {
            // A fresh object for each null state keeps calls from sharing one; a state the caller
            // passes is used unchanged.
            base.InvokeAsync(methodName, parameters, callback, userState ?? new object());
        }
    }
}
