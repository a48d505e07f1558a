// Stand-in for the DevExpress WinForms suite (DevExpress.LookAndFeel, DevExpress.Skins): skins are recorded, not painted.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.LookAndFeel {
    public class UserLookAndFeel {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
        public void Assign(UserLookAndFeel source) => SkinName = source.SkinName;
    }

    /// <summary>The component that sets the application's default look and feel.</summary>
    public class DefaultLookAndFeel : System.ComponentModel.Component {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(System.ComponentModel.IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins {
    public class SkinManager {
        public static SkinManager Default { get; } = new SkinManager();
        public static bool FormSkinsEnabled { get; private set; }
        public static void EnableFormSkins() => FormSkinsEnabled = true;
        public List<Assembly> RegisteredAssemblies { get; } = new List<Assembly>();
        public void RegisterAssembly(Assembly assembly) => RegisteredAssemblies.Add(assembly);
    }
}
