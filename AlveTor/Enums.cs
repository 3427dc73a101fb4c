namespace AlveTor
{
    public static class Enums
    {
        public enum DialogType
        {
            File,
            Folder
        }
    }
}
