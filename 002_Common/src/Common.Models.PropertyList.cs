namespace Common {
    /// <summary>
    /// Project actions that a pricing plan may allow or deny.
    /// </summary>
    public enum PropertyList {
        //
        // Summary:
        //     Export the mockup
        Export,
        //
        // Summary:
        //     Save mockup localy
        LocalSave,
        //
        // Summary:
        //     Save mockup on web
        WebSave,
        //
        // Summary:
        //     Publicly share mockup
        PublicShare,
        //
        // Summary:
        //     Privatly share mockup
        PrivateShare
    }
}
