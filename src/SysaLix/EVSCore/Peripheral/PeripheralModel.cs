namespace SysaLix.EVSCore.Peripheral
{
    /// <summary>
    /// Identifies a kind of device by its brand; <see cref="Id"/> is the brand itself.
    /// </summary>
    public class PeripheralModel
    {
        public PeripheralModel()
        {
        }

        public PeripheralModel(string brand)
        {
            Brand = brand ?? string.Empty;
        }

        public string Brand { get; set; } = string.Empty;

        public virtual string Id => Brand;

        public override string ToString() => Id;
    }
}
