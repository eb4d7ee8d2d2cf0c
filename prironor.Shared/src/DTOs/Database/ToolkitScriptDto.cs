using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// The script file chosen in the toolkit and the key that decrypts it.
    /// </summary>
    public class ToolkitScriptDto : DtoBase
    {
        private string _scriptKey;
        [DirtyCheck]
        public string ScriptKey
        {
            get => _scriptKey;
            set => SetValue(ref _scriptKey, value, nameof(ScriptKey));
        }

        private string _filePath;
        [DirtyCheck]
        public string FilePath
        {
            get => _filePath;
            set => SetValue(ref _filePath, value, nameof(FilePath));
        }
    }
}
