namespace DalraRo.NadawanieLokalizacji {
    /// <summary>
    ///   Klasa zasobu silnie typizowanego, do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą narzędzia StronglyTypedResourceBuilder
    // klasy za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć członka, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class StringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie elementu ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DalraRo.NadawanieLokalizacji.StringResources", typeof(StringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Umożliwia jawne zastępowanie właściwości CurrentUICulture dla wszystkich
        ///   przypadków przeszukiwania zasobu przy użyciu tej klasy zasobu silnie typizowanego.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Label_CheckAgain {
            get {
                return ResourceManager.GetString("Label_CheckAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Label_Delete {
            get {
                return ResourceManager.GetString("Label_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Label_SelectManually {
            get {
                return ResourceManager.GetString("Label_SelectManually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_ArticleActionTitle {
            get {
                return ResourceManager.GetString("Messages_ArticleActionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_AssignmentCanceled {
            get {
                return ResourceManager.GetString("Messages_AssignmentCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_CouldnNotAssignLocation {
            get {
                return ResourceManager.GetString("Messages_CouldnNotAssignLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_DoYouWantToDeleteThisEntry {
            get {
                return ResourceManager.GetString("Messages_DoYouWantToDeleteThisEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_DoYouWantToReassign {
            get {
                return ResourceManager.GetString("Messages_DoYouWantToReassign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_LocationAssigned {
            get {
                return ResourceManager.GetString("Messages_LocationAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_NoActionRequired {
            get {
                return ResourceManager.GetString("Messages_NoActionRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_NoStoragesAvailable {
            get {
                return ResourceManager.GetString("Messages_NoStoragesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_ThereAreErrors {
            get {
                return ResourceManager.GetString("Messages_ThereAreErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Messages_WhatDoYouWantToDoWithArticle {
            get {
                return ResourceManager.GetString("Messages_WhatDoYouWantToDoWithArticle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Module_Description {
            get {
                return ResourceManager.GetString("Module_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Module_Icon {
            get {
                return ResourceManager.GetString("Module_Icon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Module_Name {
            get {
                return ResourceManager.GetString("Module_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Module_Permission {
            get {
                return ResourceManager.GetString("Module_Permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Module_Type {
            get {
                return ResourceManager.GetString("Module_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Module_Version {
            get {
                return ResourceManager.GetString("Module_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Status_AlreadyAssigned {
            get {
                return ResourceManager.GetString("Status_AlreadyAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Status_ArticleNotFound {
            get {
                return ResourceManager.GetString("Status_ArticleNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Status_AssignedToDifferentLocation {
            get {
                return ResourceManager.GetString("Status_AssignedToDifferentLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Status_NotAssigned {
            get {
                return ResourceManager.GetString("Status_NotAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje przetłumaczony ciąg z lokalizacjami zasobu.
        /// </summary>
        internal static string Status_Unknown {
            get {
                return ResourceManager.GetString("Status_Unknown", resourceCulture);
            }
        }
    }
}
