using System;
using System.IO;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>
    /// ViewModel of parametric simulation.
    /// </summary>
    public class ParametricSimulationView : ViewBase
    {
        private string _filePath;


        /// <summary>
        /// Constractor.
        /// </summary>
        /// <param name="index">Index.</param>
        public ParametricSimulationView(int index)
        {
            // Index is set before RefreshName because the default name is built from Index + 1.
            Index = index;

            // 名前を更新する。
            RefreshName();
        }

        /// <summary>
        /// Get/Set the index of this view.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Get/Set the file path to save to.
        /// </summary>
        /// <remarks>Do not set the empty string.</remarks>
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                // Assigning the same path again skips the name refresh.
                if (value == _filePath) return;

                _filePath = value;

                // 名前を更新する。
                RefreshName();
            }
        }

        /// <summary>
        /// Get the file path to save to. If FilePath is set, returns it. Otherwise, returns Name + file extension.
        /// </summary>
        public string DefaultFilePath
        {
            get
            {
                return FilePath != null ? FilePath : Path.ChangeExtension(Name, AppEnvironments.DesignFileExtensionAsTwoLevel);
            }
        }

        #region 名前

        /// <summary>
        /// Get/Set the name of this view.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Refresh the name of this view.
        /// </summary>
        private void RefreshName()
        {
            // ファイル パスが設定されていれば、それを名前とする。
            if (FilePath != null)
            {
                // A saved view takes its name from the file name without its extension.
                Name = Path.GetFileNameWithoutExtension(FilePath);
                return;
            }

            // ファイル パスが未設定の場合は、新規テンプレートに従い、名前を設定する。
            string name = string.Format(AppEnvironments.DefaultDesignFileNameFormatAsTwoLevel, Index + 1);
            // The template is formatted with Index + 1, so view index 0 gets number 1. Any
            // extension in the formatted text is dropped from the name.
            Name = Path.GetFileNameWithoutExtension(name);
        }

        #endregion
    }
}
