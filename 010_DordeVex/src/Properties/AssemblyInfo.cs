using System.Windows;

// 既定スタイル (KsComboBoxErase) はこのアセンブリの Themes/Generic.xaml にある。
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
