namespace SparkEdit {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SparkEditLang {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SparkEditLang() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SparkEdit.SparkEditLang", typeof(SparkEditLang).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        ///   Ищет локализованную строку, похожую на отсутствует.
        /// </summary>
        internal static string Absent {
            get {
                return ResourceManager.GetString("Absent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Автор.
        /// </summary>
        internal static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перед сохранением меток спутники были пересортированы. Все.
        /// </summary>
        internal static string BeforeOpening {
            get {
                return ResourceManager.GetString("BeforeOpening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Канал.
        /// </summary>
        internal static string Chanel {
            get {
                return ResourceManager.GetString("Chanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменить язык.
        /// </summary>
        internal static string ChangeLanguage {
            get {
                return ResourceManager.GetString("ChangeLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Назначить иконку.
        /// </summary>
        internal static string ChangePicon {
            get {
                return ResourceManager.GetString("ChangePicon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Были внесены изменения в список..
        /// </summary>
        internal static string ChangesHaveBeenMade {
            get {
                return ResourceManager.GetString("ChangesHaveBeenMade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на удалить.
        /// </summary>
        internal static string Del {
            get {
                return ResourceManager.GetString("Del", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление.
        /// </summary>
        internal static string DelTpGroup {
            get {
                return ResourceManager.GetString("DelTpGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на изменить.
        /// </summary>
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Меню.
        /// </summary>
        internal static string EditFAVs {
            get {
                return ResourceManager.GetString("EditFAVs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбор иконок разрешен только для jpg или jpeg. Все.
        /// </summary>
        internal static string ErrorJPEGRequest {
            get {
                return ResourceManager.GetString("ErrorJPEGRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на неправильно указан первичный ключ (index должно состоять только из цифр)
        ///.
        /// </summary>
        internal static string ErrorPrimaryKeys {
            get {
                return ResourceManager.GetString("ErrorPrimaryKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на неправильно указан вторичный ключ (xxx:xxx:xxx).
        /// </summary>
        internal static string ErrorSecondaryKeys {
            get {
                return ResourceManager.GetString("ErrorSecondaryKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить из избранного.
        /// </summary>
        internal static string FavDel {
            get {
                return ResourceManager.GetString("FavDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заполнены не все поля ввода:.
        /// </summary>
        internal static string FieldsNotFilled {
            get {
                return ResourceManager.GetString("FieldsNotFilled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включите фильтр в библиотеке eLeDb.
        /// </summary>
        internal static string FilterText {
            get {
                return ResourceManager.GetString("FilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Показать еще.
        /// </summary>
        internal static string FindMore {
            get {
                return ResourceManager.GetString("FindMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип спутника.
        /// </summary>
        internal static string fModulation_mode {
            get {
                return ResourceManager.GetString("fModulation_mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Были найдены дубликаты tp. Все.
        /// </summary>
        internal static string FoundDuplicateTp {
            get {
                return ResourceManager.GetString("FoundDuplicateTp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Были найдены неиспользованные иконки, которые имеют расширение {0}. Все.
        /// </summary>
        internal static string FoundUnusedPicons {
            get {
                return ResourceManager.GetString("FoundUnusedPicons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Спутник.
        /// </summary>
        internal static string fProvider {
            get {
                return ResourceManager.GetString("fProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Начать загрузку иконок с сервера {0} для всех таблиц?.
        /// </summary>
        internal static string ImportPiconsRequest {
            get {
                return ResourceManager.GetString("ImportPiconsRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на невозможно.
        /// </summary>
        internal static string Impossible {
            get {
                return ResourceManager.GetString("Impossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Замок.
        /// </summary>
        internal static string Lock {
            get {
                return ResourceManager.GetString("Lock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Канал.
        /// </summary>
        internal static string NameProg {
            get {
                return ResourceManager.GetString("NameProg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавить .
        /// </summary>
        internal static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет.
        /// </summary>
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отсутствует файл {0} в папке таблиц {1}.
        /// </summary>
        internal static string NoFile {
            get {
                return ResourceManager.GetString("NoFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно запустить процесс загрузки иконок. В прогрмме Lamedb.exe не указано расположение программы-загрузчика ProgICON.exe..
        /// </summary>
        internal static string NoListingsPicon {
            get {
                return ResourceManager.GetString("NoListingsPicon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на № п/п.
        /// </summary>
        internal static string NomPP {
            get {
                return ResourceManager.GetString("NomPP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перед второй проверкой будет произведено открытие файла satellites.xml. Все. .
        /// </summary>
        internal static string OpenSatellitesXml {
            get {
                return ResourceManager.GetString("OpenSatellitesXml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на шт.
        /// </summary>
        internal static string pcs {
            get {
                return ResourceManager.GetString("pcs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Провайдер.
        /// </summary>
        internal static string Provider {
            get {
                return ResourceManager.GetString("Provider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Orbital position.
        /// </summary>
        internal static string Sat {
            get {
                return ResourceManager.GetString("Sat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить.
        /// </summary>
        internal static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить изменения?.
        /// </summary>
        internal static string SaveChangesRequest {
            get {
                return ResourceManager.GetString("SaveChangesRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбор.
        /// </summary>
        internal static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбрана папка {0}.
        /// </summary>
        internal static string SelectedFolder {
            get {
                return ResourceManager.GetString("SelectedFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите файл иконки.
        /// </summary>
        internal static string SelectFileIcon {
            get {
                return ResourceManager.GetString("SelectFileIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста выбери папку settings.
        /// </summary>
        internal static string SelectFolderSettingsService {
            get {
                return ResourceManager.GetString("SelectFolderSettingsService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сервис.
        /// </summary>
        internal static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сервисы.
        /// </summary>
        internal static string Services {
            get {
                return ResourceManager.GetString("Services", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на пропустить.
        /// </summary>
        internal static string Skip {
            get {
                return ResourceManager.GetString("Skip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на _support=&quot;est&quot;.
        /// </summary>
        internal static string SupportBegin {
            get {
                return ResourceManager.GetString("SupportBegin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &gt;.
        /// </summary>
        internal static string SupportEnd {
            get {
                return ResourceManager.GetString("SupportEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Таблица.
        /// </summary>
        internal static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление спутника.
        /// </summary>
        internal static string tAddSat {
            get {
                return ResourceManager.GetString("tAddSat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление транспондера.
        /// </summary>
        internal static string tAddTp {
            get {
                return ResourceManager.GetString("tAddTp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление спутника.
        /// </summary>
        internal static string tDelSat {
            get {
                return ResourceManager.GetString("tDelSat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление транспондера.
        /// </summary>
        internal static string tDelTp {
            get {
                return ResourceManager.GetString("tDelTp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменение спутника.
        /// </summary>
        internal static string tEdit {
            get {
                return ResourceManager.GetString("tEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Транспондер.
        /// </summary>
        internal static string TP {
            get {
                return ResourceManager.GetString("TP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Транспондер отсутствует.
        /// </summary>
        internal static string TpAlreadyExistsRequest {
            get {
                return ResourceManager.GetString("TpAlreadyExistsRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на тп.
        /// </summary>
        internal static string TpShort {
            get {
                return ResourceManager.GetString("TpShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить не используемые иконки с уникальным именем? (Все иконки с .{0}}.
        /// </summary>
        internal static string UnusedPiconsDelete {
            get {
                return ResourceManager.GetString("UnusedPiconsDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да.
        /// </summary>
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
