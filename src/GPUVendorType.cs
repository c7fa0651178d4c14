/// <summary>
/// Three-way vendor classification: AMD, Nvidia, or Other for any remaining vendor.
/// </summary>
public enum GPUVendorType
{
    AMD,
    Nvidia,
    Other
}
