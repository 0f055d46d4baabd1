namespace SysaLix.EasyVisionSystem.Dtos
{
    /// <summary>
    /// A named number for lookup lists, e.g. an IO port and its port number.
    /// </summary>
    public class NameValueDto
    {
        public NameValueDto(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public int Value { get; }

        public override string ToString() => Name;
    }
}
