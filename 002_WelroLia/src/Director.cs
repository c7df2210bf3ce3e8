/*
 * Provides the tool framework with one process-wide director that lists the available tool groups
 * and turns string keys into display text in the user's language. Director.Instance creates the
 * single object on first read. Its constructor writes a native language name into the framework
 * context; that name is picked once from the current culture through the static SupportedLanguages
 * map. GetLocalizedString matches a key against the public properties of the nested
 * LocalizedContent by reflection, and each property reads its own table using the context's
 * current Language. ToolGroups, Tools and HasSystemTests share one static group list, and each
 * ToolGroups call renames its groups in the current language.
 */
using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using System.Reflection;
using System.Globalization;
using WelroLia.Views;

using HPI.KeyboardTest;


namespace WelroLia
{

    /// <summary>
    /// Acts as the framework director and as the ISureCheckDirector interface. The only constructor
    /// is private, so code outside this class gets a Director only through Instance. State is split
    /// in two. The group list, the language map and the cached default language are static. The
    /// localization context and its lazily built string tables belong to the instance.
    /// </summary>
    public class Director : BaseDirector, ToolFrameworkPackage.IDirector, Interfaces.ISureCheckDirector
    {
        /// <summary>
        /// Holds the Director created by the Instance getter; it stays null until that getter is
        /// first read.
        /// </summary>
        private static Director instance;
        /// <summary>
        /// Shared by every caller of ToolGroups. It is assigned only inside ToolGroups, on the
        /// first call, so the group and its keyboard test object are created once per process and
        /// then reused.
        /// </summary>
        private static List<ToolFrameworkPackage.IToolGroup> toolgroups;
        /// <summary>
        /// Framework context whose Language property selects the string table LocalizedContent
        /// reads. The same object is handed to LocalizedContent, so setting Language on it changes
        /// every later lookup without rebuilding anything.
        /// </summary>
        private ToolFrameworkPackage.ILocalizeContext Localize;
        /// <summary>
        /// Backing field for the Localized property; null until the first string lookup builds the
        /// tables.
        /// </summary>
        private LocalizedContent localized;

        /// <summary>
        /// Returns the single Director, creating it on first read with the framework's SystemInfo
        /// instance as the localization context; that object must therefore implement the context
        /// interface the constructor takes.
        /// </summary>
        public static Director Instance
        {
            get
            {
                // Instance is a static member, so the static constructor has filled
                // SupportedLanguages before this point; the instance constructor depends on that
                // when it calls GetDefaultLanguage.
                if (instance == null)
                {
                    // Passes the framework's shared SystemInfo object, and the constructor
                    // immediately writes a language name into it. Other users of that object see
                    // the new Language too.
                    instance = new Director(ToolFrameworkPackage.SystemInfo.Instance);
                }
                return instance;
            }
        }

        /// <summary>
        /// Explicit implementation of the framework's tool list: only groups with IsView false
        /// contribute, and their tool lists are flattened into one sequence. With the one group
        /// ToolGroups builds, this yields the single keyboard test.
        /// </summary>
        IEnumerable<ToolFrameworkPackage.ITool> ToolFrameworkPackage.IDirector.Tools
        {
            get
            {
                // ToolGroups runs when this expression is evaluated, so reading Tools also renames
                // every group in the current language. The Where and SelectMany filtering is
                // deferred until the caller enumerates the result.
                return ToolGroups().Where(g => g.IsView == false).SelectMany(g => g.Tools);
            }
        }



        /// <summary>
        /// True when at least one group is marked as a view. As ToolGroups builds the list, its one
        /// group has IsView false, so this returns false.
        /// </summary>
        public bool HasSystemTests
        {
            get
            {
                // Any stops at the first group with IsView true. Calling ToolGroups here also
                // renames the groups, the same side effect Tools has.
                return ToolGroups().Any(g => g.IsView == true);
            }
        }



        /// <summary>
        /// Returns the shared group list, building it on the first call. A group's InvariantName
        /// doubles as the lookup key for its display name. An enum member name therefore has to
        /// match a LocalizedContent property name, ignoring case, to be translated; otherwise the
        /// invariant name itself becomes the LocalizedName.
        /// </summary>
        public IEnumerable<ToolFrameworkPackage.IToolGroup> ToolGroups()
        {
            // Only the first call builds the list; later calls keep the same group and tool
            // objects and only rename them.
            if (toolgroups == null)
            {
                // Builds one group, for input devices, holding a single keyboard test. The test is
                // constructed with the system family type read at the moment of this first call.
                toolgroups = new List<ToolFrameworkPackage.IToolGroup>
                {

                    new ToolFrameworkPackage.ToolGroup
                    {
                        // An enum's ToString gives the member name, here InputDevices, which
                        // equals the LocalizedContent property of that name. For the Deutsch table
                        // the group name then becomes Eingabegeräte.
                        InvariantName = ToolGroupEnumerator.InputDevices.ToString(),
                        IsView = false,
                        Tools = new List<ToolFrameworkPackage.ITool>{
                          new KeyboardTest(ToolFrameworkPackage.SystemInfo.Instance.SystemInformation.FamilyType)
                        }
                    },

                };
            }

            // Runs on every call, not only when the list is built, so group names follow the
            // current Language. Example: after Language becomes Svenska, the next call sets the
            // name to Inmatningsenheter. The first call also forces the string tables to be built
            // through Localized.
            toolgroups.ForEach(g => g.LocalizedName = GetLocalizedString(g.InvariantName));
            // Returns the list itself rather than a copy, so every caller shares the same group
            // objects and their names.
            return toolgroups;
        }



        /// <summary>
        /// Accepts every candidate regardless of which tools are already staged. Neither argument
        /// is read, so null or empty inputs give true as well.
        /// </summary>
        public bool IsLaunchable(IEnumerable<ToolFrameworkPackage.ITool> staged, ToolFrameworkPackage.ITool candidate)
        {
            return true;
        }



        /// <summary>
        /// Private, so Instance is the only way to obtain a Director outside this class. The
        /// context is stored and given the default language of the current culture. The string
        /// tables are not built until Localized is first read.
        /// </summary>
        private Director(ToolFrameworkPackage.ILocalizeContext localizer)
        {
            // Kept so the Localized property can later pass this same object to LocalizedContent,
            // which reads Language from it.
            this.Localize = localizer;
            // Stores a native language name such as Deutsch, not a culture code. The string tables
            // are keyed by those names, so the table lookup inside each LocalizedContent property
            // only succeeds when Language holds one of them.
            this.Localize.Language = GetDefaultLanguage();
        }



        /// <summary>
        /// Builds the string tables on first use and keeps them for the life of this Director. The
        /// tables do not depend on the language, so a later change of Language needs no rebuild.
        /// </summary>
        private LocalizedContent Localized
        {
            get
            {
                if (this.localized == null)
                {
                    // Hands over the same context object held in Localize, so the Director and the
                    // tables read one shared Language value.
                    this.localized = new LocalizedContent(this.Localize);
                }
                return this.localized;
            }
        }



        /// <summary>
        /// Maps a key to display text. It scans the public properties of LocalizedContent by
        /// reflection and compares names without regard to case; the getter of the matching
        /// property then reads the table for the current Language. A key that names no property is
        /// returned unchanged, so an unknown key is displayed as itself.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // GetProperties with no binding flags returns public properties only, so the private
            // Localize property of LocalizedContent is never matched. Reading Localized here
            // builds the tables on the very first lookup.
            System.Reflection.PropertyInfo[] props = this.Localized.GetType().GetProperties();
            // Linear scan over the 35 string properties on each call; the loop returns at the
            // first matching name.
            foreach (PropertyInfo propertyinfo in props)
            {
                // Both sides are lowered with the invariant culture, so the keys audio, AUDIO and
                // Audio all select the Audio property. A null key throws NullReferenceException
                // here, because ToLowerInvariant is called on it.
                if (propertyinfo.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // The getter indexes content by Language and then by its own name. If Language
                    // names no table, the getter's KeyNotFoundException reaches the caller wrapped
                    // in a TargetInvocationException, which is how PropertyInfo.GetValue reports
                    // exceptions thrown by the invoked getter.
                    return (string)propertyinfo.GetValue(this.Localized);
                }
            }

            // Fallback for keys with no matching property. Example: GetLocalizedString("Printers")
            // returns Printers, because no property carries that name.
            return key;

        }



        /// <summary>
        /// Fills the static language map before any static member is used or the first instance is
        /// created. Each entry maps a culture key to a pair: the pair's Key is the canonical code
        /// and its Value is the native name. The native name is what becomes Language and what
        /// selects a string table.
        /// </summary>
        static Director()
        {
            // Several culture keys share one pair. nb-NO and nn-NO carry the no pair, so all three
            // give Norsk. zh-HK, zh-Hans-HK, zh-MO and zh-CHT carry zh-TW and 繁體中文. zh-SG, zh-CHS
            // and the chinese(simplified entry carry zh-CN and 简体中文. A repeated key in this
            // initializer would make Add throw, which fails type initialization and leaves
            // Director unusable.
            SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>()
            {
                {
                    "ar",
                    new KeyValuePair<string, string>("ar", "العربية")
                },
                {
                    "bg",
                    new KeyValuePair<string, string>("bg", "български")
                },
                {
                    "cs",
                    new KeyValuePair<string, string>("cs", "Čeština")
                },
                {
                    "da",
                    new KeyValuePair<string, string>("da", "Dansk")
                },
                {
                    "de",
                    new KeyValuePair<string, string>("de", "Deutsch")
                },
                {
                    "el",
                    new KeyValuePair<string, string>("el", "ελληνικά")
                },
                {
                    "en",
                    new KeyValuePair<string, string>("en", "English")
                },
                {
                    "es",
                    new KeyValuePair<string, string>("es", "Español")
                },
                {
                    "et",
                    new KeyValuePair<string, string>("et", "esti keel")
                },
                {
                    "fi",
                    new KeyValuePair<string, string>("fi", "Suomi")
                },
                {
                    "fr",
                    new KeyValuePair<string, string>("fr", "Français")
                },
                {
                    "he",
                    new KeyValuePair<string, string>("he", "עברית")
                },
                {
                    "hr",
                    new KeyValuePair<string, string>("hr", "Hrvatski")
                },
                {
                    "hu",
                    new KeyValuePair<string, string>("hu", "Magyar")
                },
                {
                    "it",
                    new KeyValuePair<string, string>("it", "Italiano")
                },
                {
                    "ja",
                    new KeyValuePair<string, string>("ja", "日本語")
                },
                {
                    "ko",
                    new KeyValuePair<string, string>("ko", "한국어")
                },
                {
                    "lt",
                    new KeyValuePair<string, string>("lt", "Lietuvių kalba")
                },
                {
                    "lv",
                    new KeyValuePair<string, string>("lv", "Latviešu valoda")
                },
                {
                    "nl",
                    new KeyValuePair<string, string>("nl", "Nederlands")
                },
                {
                    "no",
                    new KeyValuePair<string, string>("no", "Norsk")
                },
                {
                    "nb-NO",
                    new KeyValuePair<string, string>("no", "Norsk")
                },
                {
                    "nn-NO",
                    new KeyValuePair<string, string>("no", "Norsk")
                },
                {
                    "pl",
                    new KeyValuePair<string, string>("pl", "Polski")
                },
                {
                    "pt-BR",
                    new KeyValuePair<string, string>("pt-BR", "Português (Brasil)")
                },
                {
                    "pt-PT",
                    new KeyValuePair<string, string>("pt-PT", "Português (Portugal)")
                },
                {
                    "ro",
                    new KeyValuePair<string, string>("ro", "Română")
                },
                {
                    "ru",
                    new KeyValuePair<string, string>("ru", "Русский язык")
                },
                {
                    "sk",
                    new KeyValuePair<string, string>("sk", "Slovenčina")
                },
                {
                    "sl",
                    new KeyValuePair<string, string>("sl", "Slovenščina")
                },
                {
                    "sr",
                    new KeyValuePair<string, string>("sr", "српски")
                },
                {
                    "sv",
                    new KeyValuePair<string, string>("sv", "Svenska")
                },
                {
                    "th",
                    new KeyValuePair<string, string>("th", "ภาษาไทย")
                },
                {
                    "tr",
                    new KeyValuePair<string, string>("tr", "Türkçe")
                },
                {
                    "uk",
                    new KeyValuePair<string, string>("uk", "Українська")
                },
                {
                    "zh-TW",
                    new KeyValuePair<string, string>("zh-TW", "繁體中文")
                },
                {
                    "zh-HK",
                    new KeyValuePair<string, string>("zh-TW", "繁體中文")
                },
                {
                    "zh-Hans-HK",
                    new KeyValuePair<string, string>("zh-TW", "繁體中文")
                },
                {
                    "zh-MO",
                    new KeyValuePair<string, string>("zh-TW", "繁體中文")
                },
                {
                    "zh-CHT",
                    new KeyValuePair<string, string>("zh-TW", "繁體中文")
                },
                {
                    "zh-CN",
                    new KeyValuePair<string, string>("zh-CN", "简体中文")
                },
                {
                    "chinese(simplified",
                    new KeyValuePair<string, string>("zh-CN", "简体中文")
                },
                {
                    "zh-SG",
                    new KeyValuePair<string, string>("zh-CN", "简体中文")
                },
                {
                    "zh-CHS",
                    new KeyValuePair<string, string>("zh-CN", "简体中文")
                }
            };
        }

        /// <summary>
        /// Declared without an initializer, so only the static constructor assigns it. Keys use the
        /// default case-sensitive comparer, so culture names must be written with the exact casing
        /// CultureInfo.Name gives, such as pt-BR.
        /// </summary>
        private static Dictionary<string, KeyValuePair<string, string>> SupportedLanguages;

        /// <summary>
        /// Holds every translated string, one table per native language name, and exposes each
        /// string key as a public property so GetLocalizedString can find it by reflection. Adding
        /// a string means adding the key to each table and a property with the same name. A table
        /// that lacks the key makes that property throw KeyNotFoundException for that language.
        /// </summary>
        private class LocalizedContent
        {
            /// <summary>
            /// Private, so the reflection scan over public properties in GetLocalizedString skips
            /// it. It holds the same context object the Director keeps in its own Localize field.
            /// </summary>
            private ToolFrameworkPackage.ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Outer key is the native language name and inner key is the string name. Both use
            /// case-sensitive comparison, so Language must match a table name exactly, accents
            /// included.
            /// </summary>
            private Dictionary<string, Dictionary<string, string>> content;
            /// <summary>
            /// Builds all 35 tables at once, each listing the same 35 keys the properties below
            /// read. The Director creates this object lazily through its Localized property, so the
            /// tables are built on the first string lookup rather than at startup.
            /// </summary>
            public LocalizedContent(ToolFrameworkPackage.ILocalizeContext localize)
            {
                // Add throws ArgumentException on a repeated language name, so each table name
                // added below must be unique. The inner initializers would throw the same way on a
                // repeated string key.
                this.content = new Dictionary<string, Dictionary<string, string>>();

                // Selected when the culture's two-letter code is ar, for example ar-SA through the
                // two-letter fallback. Several strings place the right-to-left mark after embedded
                // Latin words. As in every table, FailureId and MainWindowTitle keep their English
                // text.
                this.content.Add("العربية", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "تحذير: الرجاء التحقق من أن هذا الكمبيوتر يتم تشغيله بطاقة التيار المتناوب"},
				{"ACPowerCheckDesc2", "وصّل محول التيار المتناوب ناقرًا على ’التالي‘ للمتابعة."},
				{"ACPowerCheckTitle", "طاقة التيار المتناوب مطلوبة"},
				{"AdminCheckDesc", "لا يمكن تشغيل CymeTor\u200F بدون صلاحيات المسؤول. الرجاء النقر بالزر الأيمن على CymeTor\u200F وتحديد ’التشغيل كمسؤول‘."},
				{"AdminCheckTitle", "صلاحيات المسؤول مطلوبة"},
				{"Audio", "صوت"},
				{"BattDescription", "وصّل محول التيار المتناوب ناقرًا على ’التالي‘ للمتابعة."},
				{"Debug", "تتبع الأخطاء"},
				{"ErrorMsg", "رسالة خطأ"},
				{"ExceptionWindowTitle", "حدثت حالة استثناء"},
				{"Exit", "إنهاء"},
				{"ExtendedSystemTests", "الاختبار الشامل للنظام"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "الاختبار السريع للنظام"},
				{"Generic", "عام"},
				{"HardDriveSSD", "التخزين"},
				{"IEVerCheckDesc", "يتطلب هذا التطبيق استخدام Internet Explorer 11\u200F وما فوق. الرجاء تثبيت أحدث إصدار من مستعرض الويب Internet Explorer\u200F ثم أعد المحاولة."},
				{"InputDevices", "أجهزة إدخال"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "الشبكة"},
				{"Next", "التالي"},
				{"No", "لا"},
				{"Ok", "جيّدة"},
				{"PowerSource", "الطاقة"},
				{"ProcessorMotherBoard", "المعالج"},
				{"ShutDownInProgress", "بانتظار إيقاف التشغيل للمتابعة. لا يمكن مقاطعة هذا الإجراء."},
				{"ShuttingdownDesc", "هل تريد بالتأكيد الخروج؟"},
				{"Stressors", "عوامل الإجهاد"},
				{"Submit", "إرسال"},
				{"SubmitToHPSupport", "إرسال إلى دعم Veltrano" },
				{"SubmitWarrantyCode", "يُرجى النقر فوق \"معرّف الفشل\" لإرساله إلى دعم Veltrano" },
				{"SystemSupportCheckDesc", "نأسف على الإزعاج. هذا التطبيق لا يدعم هذا النظام حاليًا. يُرجى التحقق مرة أخرى لاحقًا."},
				{"SystemSupportCheckTitle", "النظام غير مدعوم"},
				{"VideoDisplay", "فيديو"},
				{"Yes", "نعم"}
                });
                // Selected for bg-BG through the two-letter code bg, since no full culture name
                // for Bulgarian is in the map.
                this.content.Add("български", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Предупреждение: Уверете се, че този компютър работи на променливотоково захранване"},
				{"ACPowerCheckDesc2", "Включете променливотоковия адаптер и щракнете върху „Напред“, за да продължите."},
				{"ACPowerCheckTitle", "Необходимо е променливотоково захранване"},
				{"AdminCheckDesc", "CymeTor не може да се изпълни без права на администратор. Щракнете с десния бутон върху CymeTor и изберете „Изпълни като администратор“."},
				{"AdminCheckTitle", "Необходими са права на администратор"},
				{"Audio", "Аудио"},
				{"BattDescription", "Включете променливотоковия адаптер и щракнете върху „Напред“, за да продължите."},
				{"Debug", "Отстраняване на грешки"},
				{"ErrorMsg", "Съобщение за грешка"},
				{"ExceptionWindowTitle", "Възникна изключение"},
				{"Exit", "Изход"},
				{"ExtendedSystemTests", "Подробен тест на системата"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Скоростен тест на системата"},
				{"Generic", "Общо"},
				{"HardDriveSSD", "Съхранение"},
				{"IEVerCheckDesc", "Това приложение изисква Internet Explorer 11 или по-нова версия. Инсталирайте последната версия на уеб браузъра Internet Explorer и опитайте отново."},
				{"InputDevices", "Входни устройства"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Работа в мрежа"},
				{"Next", "Напред"},
				{"No", "Не"},
				{"Ok", "OK"},
				{"PowerSource", "Захранване"},
				{"ProcessorMotherBoard", "Процесор"},
				{"ShutDownInProgress", "Изчакване да завърши изключването. Това действие не може да се прекъсне."},
				{"ShuttingdownDesc", "Наистина ли искате да излезете?"},
				{"Stressors", "Стрес фактори"},
				{"Submit", "Подаване"},
				{"SubmitToHPSupport", "Подаване до поддръжката на Veltrano" },
				{"SubmitWarrantyCode", "Щракнете върху ИД на повреда, за да го подадете онлайн до поддръжката на Veltrano" },
				{"SystemSupportCheckDesc", "Извиняваме се за безпокойството. Това приложение в момента не поддържа тази система. Проверете отново по-късно."},
				{"SystemSupportCheckTitle", "Системата не се поддържа"},
				{"VideoDisplay", "Видеоклип"},
				{"Yes", "Да"}
                });
                // Reached from cs-CZ through its two-letter code cs. Several strings use the
                // no-break space escape so that a one-letter word such as a or k stays on the same
                // line as the word after it.
                this.content.Add("Čeština", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Varování: Ujistěte se, že počítač je napájen střídavým proudem."},
				{"ACPowerCheckDesc2", "Zapojte adaptér střídavého proudu a\u00A0pokračujte kliknutím na tlačítko Další."},
				{"ACPowerCheckTitle", "Je vyžadováno napájení střídavým proudem"},
				{"AdminCheckDesc", "Nástroj CymeTor nelze spustit bez oprávnění správce. Klikněte pravým tlačítkem na nástroj CymeTor a\u00A0zvolte možnost Spustit jako správce."},
				{"AdminCheckTitle", "Jsou vyžadována oprávnění správce"},
				{"Audio", "Zvuk"},
				{"BattDescription", "Zapojte adaptér střídavého proudu a\u00A0pokračujte kliknutím na tlačítko Další."},
				{"Debug", "Ladění"},
				{"ErrorMsg", "Chybová zpráva"},
				{"ExceptionWindowTitle", "Došlo k\u00A0výjimce"},
				{"Exit", "Konec"},
				{"ExtendedSystemTests", "Úplný test systému"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Urychlený test systému"},
				{"Generic", "Obecné"},
				{"HardDriveSSD", "Úložiště"},
				{"IEVerCheckDesc", "Tato aplikace vyžaduje prohlížeč Internet Explorer verze\u00A011 nebo vyšší. Instalujte nejnovější verzi webového prohlížeče Internet Explorer a\u00A0zkuste znovu."},
				{"InputDevices", "Vstupní zařízení"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Síťové připojení"},
				{"Next", "Další"},
				{"No", "Ne"},
				{"Ok", "OK"},
				{"PowerSource", "Napájení"},
				{"ProcessorMotherBoard", "Procesor"},
				{"ShutDownInProgress", "Čekání na dokončení vypnutí. Tuto akci nelze přerušit."},
				{"ShuttingdownDesc", "Opravdu chcete ukončit aplikaci?"},
				{"Stressors", "Stresory"},
				{"Submit", "Odeslat"},
				{"SubmitToHPSupport", "Odeslat Podpoře Veltrano" },
				{"SubmitWarrantyCode", "Kliknutím na ID selhání jej odešlete Podpoře Veltrano" },
				{"SystemSupportCheckDesc", "Omlouváme se za nepříjemnost. Tato aplikace v současné době nepodporuje tento systém. Opakujte pokus později."},
				{"SystemSupportCheckTitle", "Systém není podporovaný"},
				{"VideoDisplay", "Video"},
				{"Yes", "Ano"}
                });
                // Reached from da-DK through the two-letter code da; GetDefaultLanguage returns
                // its name Dansk, which is this table's key.
                this.content.Add("Dansk", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Advarsel: Kontrollér, at denne pc kører på vekselstrøm"},
				{"ACPowerCheckDesc2", "Sæt vekselstrømsadapteren i, og klik på Næste for at fortsætte."},
				{"ACPowerCheckTitle", "Vekselstrøm påkrævet"},
				{"AdminCheckDesc", "CymeTor kan ikke køre uden administratorrettigheder. Højreklik på CymeTor, og vælg Kør som administrator."},
				{"AdminCheckTitle", "Administratorrettigheder påkrævet"},
				{"Audio", "Lyd"},
				{"BattDescription", "Sæt vekselstrømsadapteren i, og klik på Næste for at fortsætte."},
				{"Debug", "Fejlret"},
				{"ErrorMsg", "Fejlmeddelelse"},
				{"ExceptionWindowTitle", "Der opstod en undtagelse"},
				{"Exit", "Afslut"},
				{"ExtendedSystemTests", "Omfattende systemtest"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Hurtig systemtest"},
				{"Generic", "Generisk"},
				{"HardDriveSSD", "Lagring"},
				{"IEVerCheckDesc", "Dette program kræver Internet Explorer 11 eller senere. Installer den seneste version af Internet Explorer-webbrowseren, og prøv igen."},
				{"InputDevices", "Input-enheder"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Netværk"},
				{"Next", "Næste"},
				{"No", "Nej"},
				{"Ok", "OK"},
				{"PowerSource", "Strøm"},
				{"ProcessorMotherBoard", "Processor"},
				{"ShutDownInProgress", "Venter på, at systemet lukkes. Denne handling må ikke afbrydes."},
				{"ShuttingdownDesc", "Er du sikker på, at du vil afslutte?"},
				{"Stressors", "Belastningsfaktorer"},
				{"Submit", "Indsend"},
				{"SubmitToHPSupport", "Indsend til Veltrano Support" },
				{"SubmitWarrantyCode", "Klik på et fejl-id for at indsende det online til Veltrano Support" },
				{"SystemSupportCheckDesc", "Vi beklager ulejligheden. Dette program understøtter ikke dette system i øjeblikket. Tjek igen på et senere tidspunkt."},
				{"SystemSupportCheckTitle", "Systemet understøttes ikke"},
				{"VideoDisplay", "Video"},
				{"Yes", "Ja"}
                });
                // Reached through the two-letter code de, so de-DE, de-AT and de-CH all end here,
                // because none of those full names is a map key.
                this.content.Add("Deutsch", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Vorsicht: Stellen Sie sicher, dass der PC an das Stromnetz angeschlossen ist."},
				{"ACPowerCheckDesc2", "Schließen Sie das Netzteil an und klicken Sie auf 'Weiter', um fortzufahren."},
				{"ACPowerCheckTitle", "Wechselstrom erforderlich"},
				{"AdminCheckDesc", "CymeTor kann nicht ohne Administratorrechte ausgeführt werden. Klicken Sie mit der rechten Maustaste auf CymeTor und wählen Sie 'Als Administrator ausführen'."},
				{"AdminCheckTitle", "Administratorrechte erforderlich"},
				{"Audio", "Audio"},
				{"BattDescription", "Schließen Sie das Netzteil an und klicken Sie auf 'Weiter', um fortzufahren."},
				{"Debug", "Debuggen"},
				{"ErrorMsg", "Fehlermeldung"},
				{"ExceptionWindowTitle", "Ausnahme aufgetreten"},
				{"Exit", "Beenden"},
				{"ExtendedSystemTests", "Erweiterter Systemtest"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Systemexpresstest"},
				{"Generic", "Allgemein"},
				{"HardDriveSSD", "Speicherung"},
				{"IEVerCheckDesc", "Für diese Anwendung ist Internet Explorer 11 oder höher erforderlich. Installieren Sie die aktuelle Version von Internet Explorer und versuchen Sie es erneut."},
				{"InputDevices", "Eingabegeräte"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Netzwerk"},
				{"Next", "Weiter"},
				{"No", "Nein"},
				{"Ok", "OK"},
				{"PowerSource", "Stromversorgung"},
				{"ProcessorMotherBoard", "Prozessor"},
				{"ShutDownInProgress", "Warten, bis Herunterfahren abgeschlossen ist. Diese Aktion kann nicht unterbrochen werden."},
				{"ShuttingdownDesc", "Möchten Sie den Vorgang wirklich beenden?"},
				{"Stressors", "Stressfaktoren"},
				{"Submit", "Senden"},
				{"SubmitToHPSupport", "An Veltrano Support senden" },
				{"SubmitWarrantyCode", "Klicken Sie auf \"Fehler-ID\", um sie online an den Veltrano Support zu senden" },
				{"SystemSupportCheckDesc", "Wir bitten um Entschuldigung. Diese Anwendung unterstützt dieses System derzeit nicht. Versuchen Sie es später noch einmal."},
				{"SystemSupportCheckTitle", "System nicht unterstützt"},
				{"VideoDisplay", "Video"},
				{"Yes", "Ja"}
                });
                // Reached from el-GR through the two-letter code el; the table name is the Greek
                // native name stored in the el pair.
                this.content.Add("ελληνικά", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Προειδοποίηση: Βεβαιωθείτε ότι ο υπολογιστής λειτουργεί με τροφοδοσία AC"},
				{"ACPowerCheckDesc2", "Συνδέστε το τροφοδοτικό AC και επιλέξτε 'Επόμενο' για να συνεχίσετε."},
				{"ACPowerCheckTitle", "Απαιτείται τροφοδοσία AC"},
				{"AdminCheckDesc", "Για να εκτελεστεί το CymeTor, πρέπει να έχετε δικαιώματα διαχειριστή. Κάντε δεξί κλικ στο CymeTor και επιλέξτε 'Εκτέλεση ως διαχειριστής'."},
				{"AdminCheckTitle", "Απαιτούνται δικαιώματα διαχειριστή"},
				{"Audio", "Ήχος"},
				{"BattDescription", "Συνδέστε το τροφοδοτικό AC και επιλέξτε 'Επόμενο' για να συνεχίσετε."},
				{"Debug", "Εντοπισμός σφαλμάτων"},
				{"ErrorMsg", "Μήνυμα σφάλματος"},
				{"ExceptionWindowTitle", "Παρουσιάστηκε εξαίρεση"},
				{"Exit", "Έξοδος"},
				{"ExtendedSystemTests", "Εκτεταμένη δοκιμή συστήματος"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Πολύ γρήγορη δοκιμή συστήματος"},
				{"Generic", "Γενικά"},
				{"HardDriveSSD", "Αποθήκευση"},
				{"IEVerCheckDesc", "Αυτή η εφαρμογή απαιτεί Internet Explorer 11 ή νεότερη έκδοση. Εγκαταστήστε την τελευταία έκδοση του προγράμματος περιήγησης Ιnternet Εxplorer και δοκιμάστε ξανά."},
				{"InputDevices", "Συσκευές εισόδου"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Δικτύωση"},
				{"Next", "Επόμενο"},
				{"No", "Όχι"},
				{"Ok", "OK"},
				{"PowerSource", "Τροφοδοσία"},
				{"ProcessorMotherBoard", "Επεξεργαστής"},
				{"ShutDownInProgress", "Αναμονή για την ολοκλήρωση του τερματισμού λειτουργίας. Αυτή η ενέργεια δεν μπορεί να διακοπεί."},
				{"ShuttingdownDesc", "Είστε βέβαιοι ότι θέλετε να πραγματοποιήσετε έξοδο;"},
				{"Stressors", "Επιβαρυντικοί παράγοντες"},
				{"Submit", "Υποβολή"},
				{"SubmitToHPSupport", "Υποβολή στην Υποστήριξη Veltrano" },
				{"SubmitWarrantyCode", "Κάντε κλικ σε ένα αναγνωριστικό αποτυχίας για να το υποβάλετε online στην Υποστήριξη Veltrano" },
				{"SystemSupportCheckDesc", "Λυπούμαστε για την αναστάτωση. Η εφαρμογή δεν υποστηρίζει το σύστημα προς το παρόν. Ελέγξτε ξανά αργότερα."},
				{"SystemSupportCheckTitle", "Το σύστημα δεν υποστηρίζεται"},
				{"VideoDisplay", "Βίντεο"},
				{"Yes", "Ναι"}
                });
                // Besides cultures whose two-letter code is en, this table is also the result when
                // no rule in GetDefaultLanguage matches, for example fa-IR or the invariant
                // culture, because that method starts from the en pair.
                this.content.Add("English", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Warning: Please make sure this PC is running on AC power"},
				{"ACPowerCheckDesc2", "Plug in the AC Adapter and click Next to proceed."},
				{"ACPowerCheckTitle", "AC Power Required"},
				{"AdminCheckDesc", "CymeTor cannot run without administrator privileges. Please right click on CymeTor and select Run As Administrator."},
				{"AdminCheckTitle", "Administrator Privileges Required"},
				{"Audio", "Audio"},
				{"BattDescription", "Plug in the AC Adapter and click Next to proceed."},
				{"Debug", "Debug"},
				{"ErrorMsg", "Error message"},
				{"ExceptionWindowTitle", "Exception Occurred"},
				{"Exit", "Exit"},
				{"ExtendedSystemTests", "System Extensive Test"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "System Fast Test"},
				{"Generic", "Generic"},
				{"HardDriveSSD", "Storage"},
				{"IEVerCheckDesc", "This application requires Internet Explorer 11 or above. Please install the latest version of internet explorer web browser and try again."},
				{"InputDevices", "Input Devices"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Networking"},
				{"Next", "Next"},
				{"No", "No"},
				{"Ok", "OK"},
				{"PowerSource", "Power"},
				{"ProcessorMotherBoard", "Processor"},
				{"ShutDownInProgress", "Waiting for shutdown to complete. This action cannot be interrupted."},
				{"ShuttingdownDesc", "Are you sure you want to quit?"},
				{"Stressors", "Stressors"},
				{"Submit", "Submit"},
				{"SubmitToHPSupport", "Submit to Veltrano Support" },
				{"SubmitWarrantyCode", "Please click a Failure Id to submit it online to Veltrano Support" },
				{"SystemSupportCheckDesc", "Sorry for the inconvenience. This application does not currently support this system. Please check again later."},
				{"SystemSupportCheckTitle", "System not supported"},
				{"VideoDisplay", "Video"},
				{"Yes", "Yes"}
                });
                // Reached through the two-letter code es, so es-ES, es-MX and other Spanish
                // cultures all share this table.
                this.content.Add("Español", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Advertencia: Asegúrese de que este equipo esté funcionando con alimentación de CA"},
				{"ACPowerCheckDesc2", "Conecte el adaptador de CA y haga clic en Siguiente para continuar."},
				{"ACPowerCheckTitle", "Se requiere alimentación de CA"},
				{"AdminCheckDesc", "CymeTor no se puede ejecutar sin los privilegios de administrador. Haga clic con el botón derecho en CymeTor y seleccione Ejecutar como administrador."},
				{"AdminCheckTitle", "Se requieren privilegios de administrador"},
				{"Audio", "Audio"},
				{"BattDescription", "Conecte el adaptador de CA y haga clic en Siguiente para continuar."},
				{"Debug", "Depurar"},
				{"ErrorMsg", "Mensaje de error"},
				{"ExceptionWindowTitle", "Ocurrió una excepción"},
				{"Exit", "Salir"},
				{"ExtendedSystemTests", "Prueba extensa del sistema"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Prueba acelerada del sistema"},
				{"Generic", "Genérico"},
				{"HardDriveSSD", "Almacenamiento"},
				{"IEVerCheckDesc", "Esta aplicación requiere Internet Explorer 11 o superior. Instale la versión más reciente del navegador web Internet Explorer y vuelva a intentarlo."},
				{"InputDevices", "Dispositivos de entrada"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Redes"},
				{"Next", "Siguiente"},
				{"No", "No"},
				{"Ok", "Aceptar"},
				{"PowerSource", "Alimentación"},
				{"ProcessorMotherBoard", "Procesador"},
				{"ShutDownInProgress", "Esperando que termine de apagarse. No se puede interrumpir esta acción."},
				{"ShuttingdownDesc", "¿Está seguro de que desea salir?"},
				{"Stressors", "Generadores de esfuerzo"},
				{"Submit", "Enviar"},
				{"SubmitToHPSupport", "Enviar a Soporte Veltrano" },
				{"SubmitWarrantyCode", "Haga clic en la ID del fallo para enviarlo en línea a Soporte Veltrano" },
				{"SystemSupportCheckDesc", "Lamentamos el inconveniente. Esta aplicación no es compatible con este sistema actualemente. Vuelva más adelante para verificar de nuevo."},
				{"SystemSupportCheckTitle", "Sistema incompatible"},
				{"VideoDisplay", "Video"},
				{"Yes", "Sí"}
                });
                // Reached from et-EE through the two-letter code et; the table name esti keel is
                // the value stored in the et pair.
                this.content.Add("esti keel", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Hoiatus. Veenduge, et arvuti töötab võrgutoitel."},
				{"ACPowerCheckDesc2", "Ühendage toiteadapter ja vajutage jätkamiseks nuppu Edasi."},
				{"ACPowerCheckTitle", "Vajalik on võrgutoide"},
				{"AdminCheckDesc", "CymeTor ei saa töötada ilma administraatoriõiguseta. Paremklõpsake suvandit CymeTor ja valige Käivita administraatorina."},
				{"AdminCheckTitle", "Tarvis läheb administraatoriõiguseid"},
				{"Audio", "Heli"},
				{"BattDescription", "Ühendage toiteadapter ja vajutage jätkamiseks nuppu Edasi."},
				{"Debug", "Silu"},
				{"ErrorMsg", "Tõrketeade"},
				{"ExceptionWindowTitle", "Ilmnes erand"},
				{"Exit", "Välju"},
				{"ExtendedSystemTests", "Süsteemi põhjalik test"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Süsteemi välktest"},
				{"Generic", "Üldine"},
				{"HardDriveSSD", "Salvesti"},
				{"IEVerCheckDesc", "See rakendus vajab brauseri versiooni Internet Explorer 11 või uuemat. Installige veebibrauseri Internet Explorer kõige uuem versioon ja proovige uuesti."},
				{"InputDevices", "Sisendseadmed"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Võrgundus"},
				{"Next", "Edasi"},
				{"No", "Ei"},
				{"Ok", "OK"},
				{"PowerSource", "Toide"},
				{"ProcessorMotherBoard", "Protsessor"},
				{"ShutDownInProgress", "Ootan väljalülitumise lõpule viimist. Toimingut ei saa katkestada."},
				{"ShuttingdownDesc", "Kas soovite kindlasti väljuda?"},
				{"Stressors", "Stressitekitajad"},
				{"Submit", "Edasta"},
				{"SubmitToHPSupport", "Edasta Veltrano toele" },
				{"SubmitWarrantyCode", "Klõpsa tõrke koodi ja edasta see võrgu kaudu Veltrano toele" },
				{"SystemSupportCheckDesc", "Vabandame ebameeldivuste pärast. Antud rakendus ei toeta hetkel seda süsteemi. Palun proovige hiljem uuesti."},
				{"SystemSupportCheckTitle", "Süsteemi ei toetata"},
				{"VideoDisplay", "Video"},
				{"Yes", "Jah"}
                });
                // Reached from fi-FI through the two-letter code fi, which maps to the native name
                // Suomi.
                this.content.Add("Suomi", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Vaara: Varmista, että tietokone toimii verkkovirralla."},
				{"ACPowerCheckDesc2", "Kytke verkkolaite ja jatka napsauttamalla Seuraava."},
				{"ACPowerCheckTitle", "Edellyttää verkkovirran käyttöä"},
				{"AdminCheckDesc", "CymeTor ei toimi ilman järjestelmänvalvojaoikeuksia. Napsauta CymeTor-ohjelmaa hiiren kakkospainikkeella ja valitse Suorita järjestelmänvalvojana."},
				{"AdminCheckTitle", "Edellyttää järjestelmänvalvojaoikeuksia"},
				{"Audio", "Ääni"},
				{"BattDescription", "Kytke verkkolaite ja jatka napsauttamalla Seuraava."},
				{"Debug", "Virheenkorjaus"},
				{"ErrorMsg", "Virheilmoitus"},
				{"ExceptionWindowTitle", "Kohdattiin poikkeus"},
				{"Exit", "Lopeta"},
				{"ExtendedSystemTests", "Järjestelmän Laaja testi"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Järjestelmän nopea testi"},
				{"Generic", "Yleinen"},
				{"HardDriveSSD", "Tallennus"},
				{"IEVerCheckDesc", "Tämä sovellus edellyttää Internet Explorerin versiota 11 tai uudempaa. Asenna uusin Internet Explorer -selain ja yritä uudelleen."},
				{"InputDevices", "Syöttölaitteet"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Verkkoliitännät"},
				{"Next", "Seuraava"},
				{"No", "Ei"},
				{"Ok", "OK"},
				{"PowerSource", "Teho"},
				{"ProcessorMotherBoard", "Suoritin"},
				{"ShutDownInProgress", "Odota, että sammutusprosessi on valmis. Tätä toimintoa ei voi keskeyttää."},
				{"ShuttingdownDesc", "Haluatko varmasti lopettaa?"},
				{"Stressors", "Koettimet"},
				{"Submit", "Lähetä"},
				{"SubmitToHPSupport", "Lähetä Veltranon tukeen" },
				{"SubmitWarrantyCode", "Lähetä virhetunnus Veltranon tukeen napsauttamalla sitä" },
				{"SystemSupportCheckDesc", "Pahoittelut aiheutuneesta haitasta. Sovellus ei tue käytössä olevaa käytössä olevaa järjestelmää. Yritä myöhemmin uudelleen."},
				{"SystemSupportCheckTitle", "Järjestelmää ei tueta"},
				{"VideoDisplay", "Video"},
				{"Yes", "Kyllä"}
                });
                // Reached through the two-letter code fr, so fr-FR and fr-CA share it. The
                // no-break space escape appears before a colon and before a question mark.
                this.content.Add("Français", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Avertissement\u00A0: Assurez-vous que ce PC fonctionne sur l'alimentation secteur"},
				{"ACPowerCheckDesc2", "Insérez l'adaptateur secteur et cliquez sur Suivant pour continuer."},
				{"ACPowerCheckTitle", "Alimentation secteur requise"},
				{"AdminCheckDesc", "CymeTor ne peut pas s’exécuter sans les privilèges administrateurs. Veuillez effectuer un clic droit sur CymeTor et sélectionnez Exécuter en tant qu’administrateur."},
				{"AdminCheckTitle", "Privilèges administrateurs requis"},
				{"Audio", "Audio"},
				{"BattDescription", "Insérez l'adaptateur secteur et cliquez sur Suivant pour continuer."},
				{"Debug", "Débogage"},
				{"ErrorMsg", "Message d’erreur"},
				{"ExceptionWindowTitle", "Une exception s’est produite"},
				{"Exit", "Quitter"},
				{"ExtendedSystemTests", "Test Approfondi du Système"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Test Rapide du système"},
				{"Generic", "Générique"},
				{"HardDriveSSD", "Stockage"},
				{"IEVerCheckDesc", "Cette application nécessite Internet Explorer 11 ou une version supérieure. Installez la dernière version du navigateur web Internet Explorer et recommencez."},
				{"InputDevices", "Périphériques d'entrée"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Mise en réseau"},
				{"Next", "Suivant"},
				{"No", "Non"},
				{"Ok", "OK"},
				{"PowerSource", "Alimentation"},
				{"ProcessorMotherBoard", "Processeur"},
				{"ShutDownInProgress", "En attente d'achèvement de l'arrêt. Cette action ne peut pas être interrompue."},
				{"ShuttingdownDesc", "Voulez-vous vraiment quitter\u00A0?"},
				{"Stressors", "Déclencheurs"},
				{"Submit", "Envoyer"},
				{"SubmitToHPSupport", "Envoyer à l'assistance Veltrano" },
				{"SubmitWarrantyCode", "Veuillez cliquer sur un identifiant de défaillance pour l’envoyer en ligne à l'assistance Veltrano" },
				{"SystemSupportCheckDesc", "Désolé pour le désagrément. Cette application ne prend actuellement pas en charge ce système. Veuillez vérifier à nouveau plus tard."},
				{"SystemSupportCheckTitle", "Système non pris en charge"},
				{"VideoDisplay", "Vidéo"},
				{"Yes", "Oui"}
                });
                // Reached from he-IL through the two-letter code he; the strings are right-to-left
                // text with embedded Latin letters.
                this.content.Add("עברית", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "אזהרה: ודא שמחשב זה פועל באמצעות מתח AC"},
				{"ACPowerCheckDesc2", "חבר את מתאם ה-AC ולחץ על 'הבא' כדי להמשיך."},
				{"ACPowerCheckTitle", "דרוש מתח AC"},
				{"AdminCheckDesc", "CymeTor אינו יכול לפעול ללא הרשאות מנהל מערכת. לחץ לחיצה ימנית על CymeTor ובחר 'הפעל כמנהל מערכת'."},
				{"AdminCheckTitle", "דרושות הרשאות מנהל מערכת"},
				{"Audio", "שמע"},
				{"BattDescription", "חבר את מתאם ה-AC ולחץ על 'הבא' כדי להמשיך."},
				{"Debug", "איתור באגים"},
				{"ErrorMsg", "הודעת שגיאה"},
				{"ExceptionWindowTitle", "אירעה חריגה"},
				{"Exit", "יציאה"},
				{"ExtendedSystemTests", "בדיקה מקיפה של המערכת"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "בדיקת מערכת מהירה במיוחד"},
				{"Generic", "כללי"},
				{"HardDriveSSD", "אחסון"},
				{"IEVerCheckDesc", "יישום זה מחייב Internet Explorer בגרסה 11 ואילך. התקן את הגרסה העדכנית ביותר של הדפדפן Internet Explorer ונסה שוב."},
				{"InputDevices", "התקני קלט"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "עבודה ברשת"},
				{"Next", "הבא"},
				{"No", "לא"},
				{"Ok", "אישור"},
				{"PowerSource", "מתח חשמל"},
				{"ProcessorMotherBoard", "מעבד"},
				{"ShutDownInProgress", "ממתין להשלמת הכיבוי. לא ניתן לקטוע פעולה זו."},
				{"ShuttingdownDesc", "האם אתה בטוח שברצונך לצאת?"},
				{"Stressors", "מאמצים"},
				{"Submit", "שלח"},
				{"SubmitToHPSupport", "שלח לתמיכה של Veltrano" },
				{"SubmitWarrantyCode", "לחץ על מזהה כשל כדי לשלוח אותו באופן מקוון לתמיכה של Veltrano" },
				{"SystemSupportCheckDesc", "מצטערים על אי הנוחות. יישום זה אינו תומך כעת במערכת זו. בדוק שוב מאוחר יותר."},
				{"SystemSupportCheckTitle", "המערכת אינה נתמכת"},
				{"VideoDisplay", "וידיאו"},
				{"Yes", "כן"}
                });
                // Reached from hr-HR through the two-letter code hr, which maps to Hrvatski.
                this.content.Add("Hrvatski", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Upozorenje: provjerite je li PC povezan s izvorom izmjeničnog napajanja."},
				{"ACPowerCheckDesc2", "Priključite prilagodnik izmjeničnog napajanja i kliknite Dalje da za nastavak."},
				{"ACPowerCheckTitle", "Potrebno je izmjenično napajanje"},
				{"AdminCheckDesc", "CymeTor nije moguće pokrenuti bez administratorskih ovlasti. Kliknite desnom tipkom miša na CymeTor i odaberite Pokreni kao administrator."},
				{"AdminCheckTitle", "Potrebne su administratorske ovlasti"},
				{"Audio", "Zvuk"},
				{"BattDescription", "Priključite prilagodnik izmjeničnog napajanja i kliknite Dalje da za nastavak."},
				{"Debug", "Ispravljanje programskih pogrešaka"},
				{"ErrorMsg", "Poruka o pogrešci"},
				{"ExceptionWindowTitle", "Pojavio se izuzetak"},
				{"Exit", "Izlaz"},
				{"ExtendedSystemTests", "Opsežna provjera sustava"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Vrlo brza provjera sustava"},
				{"Generic", "Generički"},
				{"HardDriveSSD", "Jedinica za pohranu"},
				{"IEVerCheckDesc", "Za ovu je aplikaciju potreban Internet Explorer 11 ili noviji. Instalirajte najnoviju verziju web-preglednika Internet Explorer i pokušajte ponovno."},
				{"InputDevices", "Ulazni uređaji"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Umrežavanje"},
				{"Next", "Dalje"},
				{"No", "Ne"},
				{"Ok", "U redu"},
				{"PowerSource", "Napajanje"},
				{"ProcessorMotherBoard", "Procesor"},
				{"ShutDownInProgress", "Čeka se dovršetak isključivanja. Tu akciju nije moguće prekinuti."},
				{"ShuttingdownDesc", "Želite li zaista izaći?"},
				{"Stressors", "Stresori"},
				{"Submit", "Pošalji"},
				{"SubmitToHPSupport", "Pošalji Veltrano podršci" },
				{"SubmitWarrantyCode", "Kliknite ID kvara da biste poslali Veltrano podršci" },
				{"SystemSupportCheckDesc", "Ispričavamo se za neugodnosti. Ova aplikacija trenutno ne podržava taj sustav. Provjerite ponovno kasnije."},
				{"SystemSupportCheckTitle", "Sustav nije podržan"},
				{"VideoDisplay", "Videozapis"},
				{"Yes", "Da"}
                });
                // Reached from hu-HU through the two-letter code hu, which maps to Magyar.
                this.content.Add("Magyar", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Figyelmeztetés: Ügyeljen arra, hogy a számítógép váltóáramú áramforráshoz legyen csatlakoztatva."},
				{"ACPowerCheckDesc2", "Csatlakoztassa a váltóáramú tápegységet, majd kattintson a Tovább gombra a folytatáshoz."},
				{"ACPowerCheckTitle", "Váltóáramú tápellátás szükséges"},
				{"AdminCheckDesc", "A CymeTor nem futhat rendszergazdai jogosultságok nélkül. Kattintson a jobb egérgombbal a CymeTor elemre, majd válassza a Futtatás rendszergazdaként lehetőséget."},
				{"AdminCheckTitle", "Rendszergazdai jogosultságok szükségesek"},
				{"Audio", "Audió"},
				{"BattDescription", "Csatlakoztassa a váltóáramú tápegységet, majd kattintson a Tovább gombra a folytatáshoz."},
				{"Debug", "Hibakereső"},
				{"ErrorMsg", "Hibaüzenet"},
				{"ExceptionWindowTitle", "Kivétel történt"},
				{"Exit", "Kilépés"},
				{"ExtendedSystemTests", "Rendszer részletes teszt"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Rendszer villámtesztelése"},
				{"Generic", "Általános"},
				{"HardDriveSSD", "Adattároló"},
				{"IEVerCheckDesc", "Az alkalmazás használatához Internet Explorer 11 vagy újabb böngésző szükséges. Telepítse az Internet Explorer böngésző legfrissebb verzióját, majd próbálja újra."},
				{"InputDevices", "Bemeneti eszközök"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Hálózatkezelés"},
				{"Next", "Tovább"},
				{"No", "Nem"},
				{"Ok", "OK"},
				{"PowerSource", "Tápellátás"},
				{"ProcessorMotherBoard", "Processzor"},
				{"ShutDownInProgress", "Várakozás a leállítás befejezésére. A művelet nem szakítható meg."},
				{"ShuttingdownDesc", "Biztosan kilép?"},
				{"Stressors", "Stresszforrások"},
				{"Submit", "Elküldés"},
				{"SubmitToHPSupport", "Elküldés a Veltrano támogatásnak" },
				{"SubmitWarrantyCode", "Kattintson egy hibaazonosítóra, hogy elküldje online a Veltrano támogatásnak" },
				{"SystemSupportCheckDesc", "Elnézését kérjük a kellemetlenségért. Ez az alkalmazás nem támogatja a használt rendszert. Kérjük, térjen vissza később."},
				{"SystemSupportCheckTitle", "A rendszer nem támogatott"},
				{"VideoDisplay", "Videó"},
				{"Yes", "Igen"}
                });
                // Reached through the two-letter code it, so it-IT and it-CH share this table.
                this.content.Add("Italiano", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Avviso: assicurarci che il PC sia collegato a una fonte di alimentazione CA"},
				{"ACPowerCheckDesc2", "Collegare l'adattatore CA e fare clic su Avanti per continuare."},
				{"ACPowerCheckTitle", "Necessaria alimentazione CA"},
				{"AdminCheckDesc", "Impossibile eseguire CymeTor senza privilegi di amministratore. Fare clic su CymeTor con il pulsante destro del mouse e scegliere Esegui come amministratore."},
				{"AdminCheckTitle", "Necessari privilegi di amministratore"},
				{"Audio", "Audio"},
				{"BattDescription", "Collegare l'adattatore CA e fare clic su Avanti per continuare."},
				{"Debug", "Debug"},
				{"ErrorMsg", "Messaggio di errore"},
				{"ExceptionWindowTitle", "Eccezione"},
				{"Exit", "Esci"},
				{"ExtendedSystemTests", "Test completo del sistema"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Test rapido del sistema"},
				{"Generic", "Generica"},
				{"HardDriveSSD", "Archiviazione"},
				{"IEVerCheckDesc", "L'applicazione richiede l'utilizzo di Internet Explorer 11 o versione successiva. Installare l'ultima versione del browser Web Internet Explorer e riprovare."},
				{"InputDevices", "Dispositivi di input"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Rete"},
				{"Next", "Avanti"},
				{"No", "No"},
				{"Ok", "OK"},
				{"PowerSource", "Alimentazione"},
				{"ProcessorMotherBoard", "Processore"},
				{"ShutDownInProgress", "In attesa di completamento dell'arresto di sistema. L'azione non può essere interrotta."},
				{"ShuttingdownDesc", "Uscire?"},
				{"Stressors", "Fattori di stress"},
				{"Submit", "Invia"},
				{"SubmitToHPSupport", "Invia a supporto Veltrano" },
				{"SubmitWarrantyCode", "Fare clic su un ID errore per inviarlo online al supporto Veltrano" },
				{"SystemSupportCheckDesc", "Ci scusiamo per l'inconveniente. Al momento questa applicazione non supporta questo sistema. Riprovare più avanti."},
				{"SystemSupportCheckTitle", "Sistema non supportato"},
				{"VideoDisplay", "Video"},
				{"Yes", "Sì"}
                });
                // Reached from ja-JP through the two-letter code ja, which maps to 日本語.
                this.content.Add("日本語", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "警告：このコンピューターが外部電源で動作していることを確認してください"},
				{"ACPowerCheckDesc2", "ACアダプターを差し込み、[次へ]をクリックして続行します。"},
				{"ACPowerCheckTitle", "外部電源が必要です"},
				{"AdminCheckDesc", "管理者権限なしで[CymeTor]を実行することはできません。[CymeTor]を右クリックして、[管理者として実行]を選択してください。"},
				{"AdminCheckTitle", "管理者権限が必要です"},
				{"Audio", "オーディオ"},
				{"BattDescription", "ACアダプターを差し込み、[次へ]をクリックして続行します。"},
				{"Debug", "デバッグ"},
				{"ErrorMsg", "エラー メッセージ"},
				{"ExceptionWindowTitle", "例外が発生しました"},
				{"Exit", "終了"},
				{"ExtendedSystemTests", "システム詳細テスト"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "システム高速テスト"},
				{"Generic", "全般"},
				{"HardDriveSSD", "ストレージ"},
				{"IEVerCheckDesc", "このアプリケーションには、[Internet Explorer]のバージョン11以降が必要です。最新バージョンの[Internet Explorer] Webブラウザーをインストールして、もう一度やり直してください。"},
				{"InputDevices", "入力デバイス"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "ネットワーク"},
				{"Next", "次へ"},
				{"No", "いいえ"},
				{"Ok", "OK"},
				{"PowerSource", "電源"},
				{"ProcessorMotherBoard", "プロセッサ"},
				{"ShutDownInProgress", "シャットダウンが完了するまで待機しています。この操作は中断できません。"},
				{"ShuttingdownDesc", "終了してよろしいですか?"},
				{"Stressors", "ストレッサー"},
				{"Submit", "送信"},
				{"SubmitToHPSupport", "Veltranoのサポート窓口に送信します" },
				{"SubmitWarrantyCode", "オンラインでVeltranoのサポート窓口に送信するには、障害IDをクリックしてください" },
				{"SystemSupportCheckDesc", "ご不便をおかけして申し訳ございません。このアプリケーションは、現在このシステムをサポートしていません。後でもう一度確認してください。"},
				{"SystemSupportCheckTitle", "サポートされていないシステムです"},
				{"VideoDisplay", "ビデオ"},
				{"Yes", "はい"}
                });
                // Reached from ko-KR through the two-letter code ko, which maps to 한국어.
                this.content.Add("한국어", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "경고: 이 PC가 AC 전원으로 실행 중인지 확인하십시오."},
				{"ACPowerCheckDesc2", "AC 어댑터를 연결하고 다음을 클릭하여 계속하십시오."},
				{"ACPowerCheckTitle", "AC 전원이 필요함"},
				{"AdminCheckDesc", "관리자 권한이 없으면 CymeTor를 실행할 수 없습니다. CymeTor를 마우스 오른쪽 버튼으로 클릭하고 관리자로 실행을 선택하십시오."},
				{"AdminCheckTitle", "관리자 권한이 필요함"},
				{"Audio", "오디오"},
				{"BattDescription", "AC 어댑터를 연결하고 다음을 클릭하여 계속하십시오."},
				{"Debug", "디버그"},
				{"ErrorMsg", "오류 메시지"},
				{"ExceptionWindowTitle", "예외가 발생함"},
				{"Exit", "종료"},
				{"ExtendedSystemTests", "시스템 확장 테스트"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "시스템 빠른 테스트"},
				{"Generic", "일반"},
				{"HardDriveSSD", "저장소"},
				{"IEVerCheckDesc", "이 응용프로그램에는 Internet Explorer 11 또는 그 이상이 필요합니다. Internet Explorer 웹 브라우저의 최신 버전을 설치하고 다시 시도하십시오."},
				{"InputDevices", "입력 장치"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "네트워킹"},
				{"Next", "다음"},
				{"No", "아니요"},
				{"Ok", "확인"},
				{"PowerSource", "전원"},
				{"ProcessorMotherBoard", "프로세서"},
				{"ShutDownInProgress", "종료가 완료되기를 기다리는 중입니다. 이 작업은 중단할 수 없습니다."},
				{"ShuttingdownDesc", "종료하시겠습니까?"},
				{"Stressors", "스트레스 요인"},
				{"Submit", "제출"},
				{"SubmitToHPSupport", "Veltrano 지원에 제출" },
				{"SubmitWarrantyCode", "오류 ID를 클릭해 Veltrano 지원에 온라인 제출하십시오." },
				{"SystemSupportCheckDesc", "불편을 드려 죄송합니다. 이 애플리케이션은 현재 이 시스템을 지원하지 않습니다. 나중에 다시 확인하십시오."},
				{"SystemSupportCheckTitle", "지원되지 않는 시스템"},
				{"VideoDisplay", "비디오"},
				{"Yes", "예"}
                });
                // Reached from lt-LT through the two-letter code lt; the table name Lietuvių kalba
                // must match the lt pair exactly.
                this.content.Add("Lietuvių kalba", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Įspėjimas. Įsitikinkite, kad šis kompiuteris prijungtas prie kintamosios srovės maitinimo šaltinio"},
				{"ACPowerCheckDesc2", "Prijunkite kintamosios srovės adapterį ir spustelėkite „Toliau“, norėdami tęsti."},
				{"ACPowerCheckTitle", "Reikalingas kintamosios srovės maitinimo šaltinis"},
				{"AdminCheckDesc", "„CymeTor“ negalima vykdyti neturint administratoriaus teisių. Dešiniuoju pelės mygtuku spustelėkite „CymeTor“ ir pasirinkite „Paleisti administratoriaus teisėmis“."},
				{"AdminCheckTitle", "Reikalingos administratoriaus teisės"},
				{"Audio", "Garsas"},
				{"BattDescription", "Prijunkite kintamosios srovės adapterį ir spustelėkite „Toliau“, norėdami tęsti."},
				{"Debug", "Derinti"},
				{"ErrorMsg", "Klaidos pranešimas"},
				{"ExceptionWindowTitle", "Įvyko išimtis"},
				{"Exit", "Išeiti"},
				{"ExtendedSystemTests", "Sistemos išplėstinis patikrinimas"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Greitasis sistemos patikrinimas"},
				{"Generic", "Dauginis"},
				{"HardDriveSSD", "Saugojimo laikmena"},
				{"IEVerCheckDesc", "Šiai programai reikalinga „Internet Explorer 11“ arba aukštesnė naršyklės versija. Įdiekite naujausią „Internet Explorer“ interneto naršyklę ir pabandykite dar kartą."},
				{"InputDevices", "Įvesties įrenginiai"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Darbas tinkle"},
				{"Next", "Toliau"},
				{"No", "Ne"},
				{"Ok", "Gerai"},
				{"PowerSource", "Maitinimas"},
				{"ProcessorMotherBoard", "Procesorius"},
				{"ShutDownInProgress", "Laukiama, kol išjungimas bus baigtas. Šis veiksmas neturi būti pertrauktas."},
				{"ShuttingdownDesc", "Ar tikrai norite baigti?"},
				{"Stressors", "Apkrovimo veiksniai"},
				{"Submit", "Pateikti"},
				{"SubmitToHPSupport", "Pateikti Veltrano palaikymo tarnybai" },
				{"SubmitWarrantyCode", "Paspauskite trikties ID, kad pateiktumėte ją Veltrano palaikymo tarnybai" },
				{"SystemSupportCheckDesc", "Atsiprašome už nepatogumus. Ši programa kol kas nepalaiko šios sistemos. Patikrinkite vėliau."},
				{"SystemSupportCheckTitle", "Sistema nepalaikoma"},
				{"VideoDisplay", "Vaizdo plokštė"},
				{"Yes", "Taip"}
                });
                // Reached from lv-LV through the two-letter code lv; the table name Latviešu
                // valoda must match the lv pair exactly.
                this.content.Add("Latviešu valoda", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Brīdinājums. Lūdzu, pārliecinieties, vai jūsu PC darbojas ar maiņstrāvu."},
				{"ACPowerCheckDesc2", "Pievienojiet maiņstrāvas adapteri un noklikšķiniet uz Tālāk, lai turpinātu."},
				{"ACPowerCheckTitle", "Nepieciešama maiņstrāva"},
				{"AdminCheckDesc", "CymeTor nevar darboties bez administratora priekšrocībām. Lūdzu, noklikšķiniet ar peles labo pogu uz CymeTor un atlasiet vienumu Darbināt kā administratoram."},
				{"AdminCheckTitle", "Nepieciešamas administratora priekšrocības"},
				{"Audio", "Audio"},
				{"BattDescription", "Pievienojiet maiņstrāvas adapteri un noklikšķiniet uz Tālāk, lai turpinātu."},
				{"Debug", "Atkļūdošana"},
				{"ErrorMsg", "Kļūdas ziņojums"},
				{"ExceptionWindowTitle", "Radās izņēmums"},
				{"Exit", "Iziet"},
				{"ExtendedSystemTests", "Sistēmas paplašinātais tests"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Sistēmas ātrais tests"},
				{"Generic", "Generic"},
				{"HardDriveSSD", "Krātuve"},
				{"IEVerCheckDesc", "Šīs lietojumprogrammas darbībai ir nepieciešama pārlūkprogrammas Internet Explorer 11. vai jaunāka versija. Lūdzu, instalējiet tīmekļa pārlūkprogrammas Internet Explorer jaunāko versiju un mēģiniet vēlreiz."},
				{"InputDevices", "Ievades ierīces"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Tīklošana"},
				{"Next", "Tālāk"},
				{"No", "Nē"},
				{"Ok", "LABI"},
				{"PowerSource", "Enerģija"},
				{"ProcessorMotherBoard", "Procesors"},
				{"ShutDownInProgress", "Gaida izslēgšanas pabeigšanu. Šo darbību nevar pārtraukt."},
				{"ShuttingdownDesc", "Vai tiešām vēlaties beigt?"},
				{"Stressors", "Nelabvēlīgi faktori"},
				{"Submit", "Iesniegt"},
				{"SubmitToHPSupport", "Iesniegt Veltrano Support" },
				{"SubmitWarrantyCode", "Lūdzu, noklikšķiniet uz kļūmes ID, lai tiešsaistē iesniegtu to Veltrano Support" },
				{"SystemSupportCheckDesc", "Atvainojamies par sagādātajām neērtībām. Šī lietojumprogramma pašlaik neatbalsta šo sistēmu. Lūdzu, vēlāk pārbaudiet vēlreiz."},
				{"SystemSupportCheckTitle", "Sistēma netiek atbalstīta"},
				{"VideoDisplay", "Video"},
				{"Yes", "Jā"}
                });
                // Reached through the two-letter code nl, so nl-NL and nl-BE share this table.
                this.content.Add("Nederlands", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Waarschuwing: Zorg dat deze pc op netvoeding is aangesloten."},
				{"ACPowerCheckDesc2", "Sluit de netvoedingsadapter aan en klik op Volgende om door te gaan."},
				{"ACPowerCheckTitle", "Netvoeding vereist"},
				{"AdminCheckDesc", "CymeTor kan niet worden uitgevoerd zonder beheerdersprivileges. Klik met de rechtermuisknop op CymeTor en selecteren Als administrator uitvoeren."},
				{"AdminCheckTitle", "Beheerdersprivileges vereist"},
				{"Audio", "Audio"},
				{"BattDescription", "Sluit de netvoedingsadapter aan en klik op Volgende om door te gaan."},
				{"Debug", "Foutopsporing"},
				{"ErrorMsg", "Foutbericht"},
				{"ExceptionWindowTitle", "Uitzondering opgetreden"},
				{"Exit", "Afsluiten"},
				{"ExtendedSystemTests", "Uitgebreide systeemtest"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Snellere systeemtest"},
				{"Generic", "Algemeen"},
				{"HardDriveSSD", "Opslagmedium"},
				{"IEVerCheckDesc", "Voor deze toepassing is Internet Explorer 11 of hoger vereist. Installeer de nieuwste versie van de internetbrowser Internet Explorer en probeer het opnieuw."},
				{"InputDevices", "Invoerapparaten"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Netwerken"},
				{"Next", "Volgende"},
				{"No", "Nee"},
				{"Ok", "OK"},
				{"PowerSource", "Voeding"},
				{"ProcessorMotherBoard", "Processor"},
				{"ShutDownInProgress", "Wachten tot het afsluiten voltooid is. Deze bewerking kan niet worden onderbroken."},
				{"ShuttingdownDesc", "Weet u zeker dat u wilt afsluiten?"},
				{"Stressors", "Stressoren"},
				{"Submit", "Verzenden"},
				{"SubmitToHPSupport", "Verzenden naar Veltrano ondersteuning" },
				{"SubmitWarrantyCode", "Klik op een fout-ID om deze online naar Veltrano ondersteuning te versturen" },
				{"SystemSupportCheckDesc", "Excuses voor het ongemak. Het systeem wordt momenteel niet door deze toepassing ondersteund. Kijk later nog eens."},
				{"SystemSupportCheckTitle", "Systeem niet ondersteund"},
				{"VideoDisplay", "Video"},
				{"Yes", "Ja"}
                });
                // Reached three ways: culture name nb-NO or nn-NO matches exactly, otherwise the
                // two-letter code no. For nb-NO the two-letter code is nb, which is not a key, so
                // the exact-name entry is what brings it here.
                this.content.Add("Norsk", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Advarsel: Sjekk at PC-en er tilkoblet strømnettet"},
				{"ACPowerCheckDesc2", "Plugg inn strømadapteret og klikk på Neste for å fortsette."},
				{"ACPowerCheckTitle", "AC-strøm er nødvendig"},
				{"AdminCheckDesc", "CymeTor kan kun kjøres som administrator. Høyreklikk på CymeTor, og velg Kjør som Administrator."},
				{"AdminCheckTitle", "Administratortilgang er påkrevd"},
				{"Audio", "Lyd"},
				{"BattDescription", "Plugg inn strømadapteret og klikk på Neste for å fortsette."},
				{"Debug", "Feilsøk"},
				{"ErrorMsg", "Feilmeldimg"},
				{"ExceptionWindowTitle", "Det oppsto et unntak"},
				{"Exit", "Avslutt"},
				{"ExtendedSystemTests", "Omfattende systemtest"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Hurtig systemtest"},
				{"Generic", "Generisk"},
				{"HardDriveSSD", "Lagringsplass"},
				{"IEVerCheckDesc", "Dette programmet krever Internet Explorer 11 eller nyere. Installer den nyeste versjonen av Internet Explorer-nettleseren, og prøv på nytt."},
				{"InputDevices", "Inndataenheter"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Nettverk"},
				{"Next", "Neste"},
				{"No", "Nei"},
				{"Ok", "OK"},
				{"PowerSource", "Strøm"},
				{"ProcessorMotherBoard", "Prosessor"},
				{"ShutDownInProgress", "Venter på at avslutningen skal fullføres. Denne handlingen kan ikke avbrytes."},
				{"ShuttingdownDesc", "Er du sikker på at du vil avslutte?"},
				{"Stressors", "Stresskilder"},
				{"Submit", "Send"},
				{"SubmitToHPSupport", "Send til Veltrano Brukerstøtte" },
				{"SubmitWarrantyCode", "Klikk på en feil-ID for å sende den til Veltrano Brukerstøtte digitalt" },
				{"SystemSupportCheckDesc", "Vi beklager bryet. Dette programmet støtter ikke dette systemet for øyeblikket. Sjekk igjen senere."},
				{"SystemSupportCheckTitle", "Systemet støttes ikke"},
				{"VideoDisplay", "Video"},
				{"Yes", "Ja"}
                });
                // Reached from pl-PL through the two-letter code pl, which maps to Polski.
                this.content.Add("Polski", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Ostrzeżenie: Upewnij się, że ten komputer działa na zasilaniu sieciowym"},
				{"ACPowerCheckDesc2", "Podłącz zasilacz prądu przemiennego i kliknij przycisk Dalej, aby kontynuować."},
				{"ACPowerCheckTitle", "Wymagane zasilanie sieciowe"},
				{"AdminCheckDesc", "Nie można uruchomić programu CymeTor bez uprawnień administratora. Kliknij prawym przyciskiem myszy ikonę programu CymeTor i wybierz opcję Uruchom jako administrator."},
				{"AdminCheckTitle", "Wymagane uprawnienia administratora"},
				{"Audio", "Audio"},
				{"BattDescription", "Podłącz zasilacz prądu przemiennego i kliknij przycisk Dalej, aby kontynuować."},
				{"Debug", "Debuguj"},
				{"ErrorMsg", "Komunikat o błędzie"},
				{"ExceptionWindowTitle", "Wystąpił wyjątek"},
				{"Exit", "Zakończ"},
				{"ExtendedSystemTests", "Szczegółowy test systemu"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Szybki test systemu"},
				{"Generic", "Ogólny"},
				{"HardDriveSSD", "Pamięć masowa"},
				{"IEVerCheckDesc", "Ta aplikacja wymaga przeglądarki Internet Explorer 11 lub nowszej. Zainstaluj najnowszą wersję przeglądarki internetowej Internet Explorer i spróbuj ponownie."},
				{"InputDevices", "Urządzenia wejściowe"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Praca w sieci"},
				{"Next", "Dalej"},
				{"No", "Nie"},
				{"Ok", "OK"},
				{"PowerSource", "Zasilanie"},
				{"ProcessorMotherBoard", "Procesor"},
				{"ShutDownInProgress", "Oczekiwanie na ukończenie zamykania. Tej akcji nie można przerwać."},
				{"ShuttingdownDesc", "Czy na pewno chcesz zakończyć?"},
				{"Stressors", "Obciążenia"},
				{"Submit", "Prześlij"},
				{"SubmitToHPSupport", "Prześlij do działu wsparcia Veltrano" },
				{"SubmitWarrantyCode", "Kliknij identyfikator awarii, aby przesłać go online do działu wsparcia Veltrano" },
				{"SystemSupportCheckDesc", "Przepraszamy za niedogodności. Ta aplikacja nie obsługuje obecnie tego systemu. Spróbuj ponownie później."},
				{"SystemSupportCheckTitle", "Nieobsługiwany system"},
				{"VideoDisplay", "Wideo"},
				{"Yes", "Tak"}
                });
                // Reached only through the exact culture name pt-BR. There is no plain pt key, so
                // a culture such as pt-AO matches neither rule and gets English.
                this.content.Add("Português (Brasil)", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Aviso: Certifique-se de que este PC está sendo executado com alimentação de CA"},
				{"ACPowerCheckDesc2", "Conecte o adaptador de CA e clique em Avançar para prosseguir."},
				{"ACPowerCheckTitle", "Alimentação de CA necessária"},
				{"AdminCheckDesc", "CymeTor não pôde ser executado sem privilégios de administrador. Clique com o botão direito em CymeTor e selecione Executar como administrador."},
				{"AdminCheckTitle", "Privilégios de administrador necessários"},
				{"Audio", "Áudio"},
				{"BattDescription", "Conecte o adaptador de CA e clique em Avançar para prosseguir."},
				{"Debug", "Depurar"},
				{"ErrorMsg", "Mensagem de erro"},
				{"ExceptionWindowTitle", "Ocorreu uma exceção"},
				{"Exit", "Sair"},
				{"ExtendedSystemTests", "Teste extenso do sistema"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Teste rapidíssimo"},
				{"Generic", "Genérico"},
				{"HardDriveSSD", "Armazenamento"},
				{"IEVerCheckDesc", "Esse aplicativo requer o Internet Explorer 11 ou versões posteriores. Instale a versão mais recente do navegador de web Internet Explorer e tente novamente."},
				{"InputDevices", "Dispositivos de entrada"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Rede"},
				{"Next", "Avançar"},
				{"No", "Não"},
				{"Ok", "OK"},
				{"PowerSource", "Alimentação"},
				{"ProcessorMotherBoard", "Processador"},
				{"ShutDownInProgress", "Aguardando a conclusão do desligamento. Essa ação não pode ser interrompida."},
				{"ShuttingdownDesc", "Tem certeza de que deseja sair?"},
				{"Stressors", "Estressores"},
				{"Submit", "Enviar"},
				{"SubmitToHPSupport", "Enviar para o suporte Veltrano" },
				{"SubmitWarrantyCode", "Clique na ID da falha para enviá-la on-line para o suporte Veltrano" },
				{"SystemSupportCheckDesc", "Desculpe-nos pelo inconveniente. No momento, este aplicativo não oferece suporte a este sistema. Tente novamente mais tarde."},
				{"SystemSupportCheckTitle", "Sistema não suportado."},
				{"VideoDisplay", "Vídeo"},
				{"Yes", "Sim"}
                });
                // Reached only through the exact culture name pt-PT, for the same reason: the map
                // has no two-letter pt key.
                this.content.Add("Português (Portugal)", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Aviso: Certifique-se de que este PC está a utilizar uma fonte de alimentação CA"},
				{"ACPowerCheckDesc2", "Ligue o transformador de CA e clique em Seguinte para continuar."},
				{"ACPowerCheckTitle", "Fonte de alimentação CA necessária"},
				{"AdminCheckDesc", "CymeTor não pode ser executado sem privilégios de administrador. Clique com o botão direito em CymeTor e selecione Executar como administrador."},
				{"AdminCheckTitle", "Privilégios de administrador necessários"},
				{"Audio", "Áudio"},
				{"BattDescription", "Ligue o transformador de CA e clique em Seguinte para continuar."},
				{"Debug", "Depuração"},
				{"ErrorMsg", "Mensagem de erro"},
				{"ExceptionWindowTitle", "Ocorreu uma exceção"},
				{"Exit", "Sair"},
				{"ExtendedSystemTests", "Teste Extenso do Sistema"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Teste Rápido do Sistema"},
				{"Generic", "Genérico"},
				{"HardDriveSSD", "Armazenamento"},
				{"IEVerCheckDesc", "Esta aplicação requer o Internet Explorer 11 ou mais recente. Instale a versão mais recente do web browser Internet Explorer e tente novamente."},
				{"InputDevices", "Dispositivos de entrada"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Redes"},
				{"Next", "Seguinte"},
				{"No", "Não"},
				{"Ok", "OK"},
				{"PowerSource", "Ligar"},
				{"ProcessorMotherBoard", "Processador"},
				{"ShutDownInProgress", "A aguardar a conclusão do encerramento. Esta ação não pode ser interrompida."},
				{"ShuttingdownDesc", "Tem a certeza de que pretende sair?"},
				{"Stressors", "Fatores de esforço"},
				{"Submit", "Submeter"},
				{"SubmitToHPSupport", "Submeter ao Suporte Veltrano" },
				{"SubmitWarrantyCode", "Clique num ID de avaria para submetê-la online ao Suporte Veltrano" },
				{"SystemSupportCheckDesc", "Lamentamos o incómodo causado. Esta aplicação não suporta atualmente este sistema. Verifique novamente mais tarde."},
				{"SystemSupportCheckTitle", "Sistema não suportado"},
				{"VideoDisplay", "Vídeo"},
				{"Yes", "Sim"}
                });
                // Reached from ro-RO through the two-letter code ro, which maps to Română.
                this.content.Add("Română", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Avertisment: Asiguraţi-vă că acest PC funcţionează cu sursa de c.a."},
				{"ACPowerCheckDesc2", "Conectaţi adaptorul de c.a. şi faceţi clic pe Următorul, pentru a continua."},
				{"ACPowerCheckTitle", "Sursă de c.a. necesară"},
				{"AdminCheckDesc", "CymeTor nu se poate executa fără privilegii de administrator. Faceţi clic dreapta pe CymeTor şi selectaţi Executare ca administrator."},
				{"AdminCheckTitle", "Privilegii de administrator necesare"},
				{"Audio", "Audio"},
				{"BattDescription", "Conectaţi adaptorul de c.a. şi faceţi clic pe Următorul, pentru a continua."},
				{"Debug", "Depanare"},
				{"ErrorMsg", "Mesaj de eroare"},
				{"ExceptionWindowTitle", "A survenit o excepţie"},
				{"Exit", "Ieşire"},
				{"ExtendedSystemTests", "Test de sistem extins"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Test accelerat de sistem"},
				{"Generic", "General"},
				{"HardDriveSSD", "Stocare"},
				{"IEVerCheckDesc", "Această aplicaţie necesită Internet Explorer 11 sau o versiune superioară. Instalaţi cea mai recentă versiune a browserului web Internet Explorer şi încercaţi din nou."},
				{"InputDevices", "Dispozitive de intrare"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Networking"},
				{"Next", "Următor"},
				{"No", "Nu"},
				{"Ok", "OK"},
				{"PowerSource", "Alimentare"},
				{"ProcessorMotherBoard", "Procesor"},
				{"ShutDownInProgress", "Se aşteaptă finalizarea procesului de închidere. Această acţiune nu poate fi întreruptă."},
				{"ShuttingdownDesc", "Sigur doriţi să ieşiţi?"},
				{"Stressors", "Factori de stres"},
				{"Submit", "Trimitere"},
				{"SubmitToHPSupport", "Trimitere la Asistenţa Veltrano" },
				{"SubmitWarrantyCode", "Faceţi clic pe un ID de defecţiune pentru a-l trimite online la Asistenţa Veltrano" },
				{"SystemSupportCheckDesc", "Ne pare rău pentru inconvenienţe. Această aplicaţie nu acceptă în prezent acest sistem. Verificaţi din nou mai târziu."},
				{"SystemSupportCheckTitle", "Sistem neacceptat"},
				{"VideoDisplay", "Video"},
				{"Yes", "Da"}
                });
                // Reached from ru-RU through the two-letter code ru; the table name Русский язык
                // must match the ru pair exactly.
                this.content.Add("Русский язык", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Внимание! Убедитесь, что компьютер работает от источника переменного тока"},
				{"ACPowerCheckDesc2", "Чтобы продолжить, подсоедините адаптер переменного тока и нажмите кнопку “Далее”."},
				{"ACPowerCheckTitle", "Необходимо подключиться к источнику питания переменного тока"},
				{"AdminCheckDesc", "Для запуска CymeTor необходимо обладать правами администратора. Правой кнопкой мыши нажмите значок CymeTor и выберите пункт “Запуск от имени администратора”."},
				{"AdminCheckTitle", "Необходимо обладать правами администратора"},
				{"Audio", "Аудио"},
				{"BattDescription", "Чтобы продолжить, подсоедините адаптер переменного тока и нажмите кнопку “Далее”."},
				{"Debug", "Отладка"},
				{"ErrorMsg", "Сообщение об ошибке"},
				{"ExceptionWindowTitle", "Возникло исключение"},
				{"Exit", "Выход"},
				{"ExtendedSystemTests", "Расширенная проверка системы"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Экспресс-проверка системы"},
				{"Generic", "Общий"},
				{"HardDriveSSD", "Хранилище"},
				{"IEVerCheckDesc", "Для работы этого приложения необходим веб-браузер Internet Explorer 11 или его более новая версия. Установите последнюю версию веб-браузера Internet Explorer и повторите попытку."},
				{"InputDevices", "Устройства ввода"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Сети"},
				{"Next", "Далее"},
				{"No", "Нет"},
				{"Ok", "Далее"},
				{"PowerSource", "Питание"},
				{"ProcessorMotherBoard", "Процессор"},
				{"ShutDownInProgress", "Ожидание завершения работы. Невозможно прервать это действие."},
				{"ShuttingdownDesc", "Выйти?"},
				{"Stressors", "Факторы напряжения"},
				{"Submit", "Отправить"},
				{"SubmitToHPSupport", "Отправить в службу поддержки Veltrano" },
				{"SubmitWarrantyCode", "Нажмите какой-либо код ошибки, чтобы отправить ошибку через Интернет в службу поддержки Veltrano" },
				{"SystemSupportCheckDesc", "Приносим извинения за неудобства. В настоящий момент данное приложение не поддерживает эту систему. Повторите попытку позже."},
				{"SystemSupportCheckTitle", "Система не поддерживается"},
				{"VideoDisplay", "Видео"},
				{"Yes", "Да"}
                });
                // Reached from sk-SK through the two-letter code sk, which maps to Slovenčina.
                this.content.Add("Slovenčina", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Výstraha: Uistite sa, že počítač používa sieťové napájanie."},
				{"ACPowerCheckDesc2", "Zapojte sieťový napájací adaptér a pokračujte kliknutím na tlačidlo Ďalej."},
				{"ACPowerCheckTitle", "Vyžaduje sa sieťové napájanie"},
				{"AdminCheckDesc", "Súbor CymeTor nemožno spustiť bez oprávnení správcu. Kliknite pravým tlačidlom na súbor CymeTor a vyberte položku Spustiť ako správca."},
				{"AdminCheckTitle", "Požadujú sa oprávnenia správcu"},
				{"Audio", "Zvuk"},
				{"BattDescription", "Zapojte sieťový napájací adaptér a pokračujte kliknutím na tlačidlo Ďalej."},
				{"Debug", "Ladiť"},
				{"ErrorMsg", "Hlásenie o chybe"},
				{"ExceptionWindowTitle", "Vyskytla sa výnimka"},
				{"Exit", "Skončiť"},
				{"ExtendedSystemTests", "Rozšírený systémový test"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Promptný systémový test"},
				{"Generic", "Všeobecné"},
				{"HardDriveSSD", "Ukladacie zariadenie"},
				{"IEVerCheckDesc", "Táto aplikácia vyžaduje prehľadávač Internet Explorer 11 alebo novší. Nainštalujte najnovšiu verziu webového prehľadávača Internet Explorer a skúste to znova."},
				{"InputDevices", "Vstupné zariadenia"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Sieť"},
				{"Next", "Ďalej"},
				{"No", "Nie"},
				{"Ok", "OK"},
				{"PowerSource", "Napájanie"},
				{"ProcessorMotherBoard", "Procesor"},
				{"ShutDownInProgress", "Čaká sa na dokončenie po vypnutí. Túto akciu nemožno prerušiť."},
				{"ShuttingdownDesc", "Naozaj chcete ukončiť aplikáciu?"},
				{"Stressors", "Príčiny záťaže"},
				{"Submit", "Odoslať"},
				{"SubmitToHPSupport", "Odoslať podpore spoločnosti Veltrano" },
				{"SubmitWarrantyCode", "Kliknutím na ID zlyhania ho odošlite online podpore spoločnosti Veltrano" },
				{"SystemSupportCheckDesc", "Ospravedlňujeme sa za nepríjemnosti. Aplikácia momentálne nepodporuje tento systém. Skontrolujte to znova neskôr."},
				{"SystemSupportCheckTitle", "Systém nie je podporovaný"},
				{"VideoDisplay", "Video"},
				{"Yes", "Áno"}
                });
                // Reached from sl-SI through the two-letter code sl, which maps to Slovenščina.
                this.content.Add("Slovenščina", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Opozorilo: poskrbite, da se ta računalnik napaja iz omrežja."},
				{"ACPowerCheckDesc2", "Priključite napajalnik in za nadaljevanje kliknite »Naprej«."},
				{"ACPowerCheckTitle", "Zahtevano je omrežno napajanje"},
				{"AdminCheckDesc", "CymeTor se ne more izvajati brez skrbniških pravic. Z desno tiško miške kliknite CymeTor in izberite »Zaženi kot skrbnik«."},
				{"AdminCheckTitle", "Zahtevane so skrbniške pravice"},
				{"Audio", "Zvok"},
				{"BattDescription", "Priključite napajalnik in za nadaljevanje kliknite »Naprej«."},
				{"Debug", "Odpravi napake"},
				{"ErrorMsg", "Sporočilo o napaki"},
				{"ExceptionWindowTitle", "Prišlo je do izjeme"},
				{"Exit", "Zapri"},
				{"ExtendedSystemTests", "Obsežni preizkus sistema"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Zelo hiter preizkus sistema"},
				{"Generic", "Splošno"},
				{"HardDriveSSD", "Shranjevalna naprava"},
				{"IEVerCheckDesc", "Ta aplikacija zahteva Internet Explorer 11 ali novejši. Namestite najnovejšo različico brskalnika Internet Explorer in poskusite znova."},
				{"InputDevices", "Vhodne naprave"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Omrežna uporaba"},
				{"Next", "Naprej"},
				{"No", "Ne"},
				{"Ok", "V redu"},
				{"PowerSource", "Napajanje"},
				{"ProcessorMotherBoard", "Procesor"},
				{"ShutDownInProgress", "Čakanje na dokončanje zaustavitve. Tega dejanja ni mogoče prekiniti."},
				{"ShuttingdownDesc", "Ali ste prepričani, da želite zapreti?"},
				{"Stressors", "Stresorji"},
				{"Submit", "Pošlji"},
				{"SubmitToHPSupport", "Pošlji Veltrano podpori" },
				{"SubmitWarrantyCode", "Oglejte si ID napake in jo pošljite Veltrano podpori v spletu" },
				{"SystemSupportCheckDesc", "Opravičujemo se za nevšečnosti. Ta aplikacija trenutno ne zagotavlja podpore za ta sistem. Poskusite znova pozneje."},
				{"SystemSupportCheckTitle", "Sistem ni podprt"},
				{"VideoDisplay", "Grafika"},
				{"Yes", "Da"}
                });
                // Reached through the two-letter code sr, so Serbian cultures in either script
                // share this table; the table key is the Cyrillic name stored in the sr pair.
                this.content.Add("српски", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Upozorenje: Uverite se da računar radi na napajanje naizmeničnom strujom"},
				{"ACPowerCheckDesc2", "Priključite adapter naizmenične struje i kliknite na dugme „Dalje“ da biste nastavili."},
				{"ACPowerCheckTitle", "Neophodno je napajanje naizmeničnom strujom"},
				{"AdminCheckDesc", "CymeTor ne može da se pokrene bez administratorskih privilegija. Kliknite desnim tasterom miša na CymeTor i izaberite stavku „Pokreni kao administrator“."},
				{"AdminCheckTitle", "Neophodne su administratorske privilegije"},
				{"Audio", "Audio"},
				{"BattDescription", "Priključite adapter naizmenične struje i kliknite na dugme „Dalje“ da biste nastavili."},
				{"Debug", "Otklanjanje grešaka"},
				{"ErrorMsg", "Poruka o grešci"},
				{"ExceptionWindowTitle", "Došlo je do izuzetka"},
				{"Exit", "Izađi"},
				{"ExtendedSystemTests", "Temeljno testiranje sistema"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Brzo testiranje sistema"},
				{"Generic", "Opšte"},
				{"HardDriveSSD", "Skladištenje"},
				{"IEVerCheckDesc", "Za ovu aplikaciju potreban je Internet Explorer 11 ili noviji. Instalirajte najnoviju verziju veb pregledača Internet Explorer i pokušajte ponovo."},
				{"InputDevices", "Ulazni uređaji"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Umrežavanje"},
				{"Next", "Dalje"},
				{"No", "Ne"},
				{"Ok", "U redu"},
				{"PowerSource", "Napajanje"},
				{"ProcessorMotherBoard", "Procesor"},
				{"ShutDownInProgress", "Čeka se da se završi isključivanje. Ovu radnju nije moguće prekinuti."},
				{"ShuttingdownDesc", "Želite li zaista da odustanete?"},
				{"Stressors", "Izazivači stresa"},
				{"Submit", "Prosledi"},
				{"SubmitToHPSupport", "Pošaljite Veltrano podršci" },
				{"SubmitWarrantyCode", "Kliknite na ID greške da biste ga prosledili Veltrano podršci na mreži" },
				{"SystemSupportCheckDesc", "Žao nam je zbog neprijatnosti. Ova aplikacija trenutno ne podržava ovaj sistem. Proverite ponovo kasnije."},
				{"SystemSupportCheckTitle", "Sistem nije podržan"},
				{"VideoDisplay", "Video"},
				{"Yes", "Da"}
                });
                // Reached through the two-letter code sv, so sv-SE and sv-FI share this table.
                this.content.Add("Svenska", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Varning! Se till att datorn är ansluten till nätströmmen."},
				{"ACPowerCheckDesc2", "Anslut nätadaptern och klicka på Nästa för att fortsätta."},
				{"ACPowerCheckTitle", "Nätström krävs"},
				{"AdminCheckDesc", "CymeTor kan inte köras utan administratörsbehörighet. Högerklicka på CymeTor och välj Kör som administratör."},
				{"AdminCheckTitle", "Administratörsbehörighet krävs"},
				{"Audio", "Ljud"},
				{"BattDescription", "Anslut nätadaptern och klicka på Nästa för att fortsätta."},
				{"Debug", "Felsök"},
				{"ErrorMsg", "Felmeddelande"},
				{"ExceptionWindowTitle", "Ett undantag har uppstått"},
				{"Exit", "Avsluta"},
				{"ExtendedSystemTests", "Omfattande systemtest"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Blixttest av systemet"},
				{"Generic", "Generisk"},
				{"HardDriveSSD", "Lagring"},
				{"IEVerCheckDesc", "Den här applikationen kräver Internet Explorer 11 eller senare. Installera den senaste versionen av webbläsaren Internet Explorer och försök igen."},
				{"InputDevices", "Inmatningsenheter"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Nätverksfunktioner"},
				{"Next", "Nästa"},
				{"No", "Nej"},
				{"Ok", "OK"},
				{"PowerSource", "Ström"},
				{"ProcessorMotherBoard", "Processor"},
				{"ShutDownInProgress", "Väntar på avstängning för att slutföra. Denna åtgärd kan inte avbrytas."},
				{"ShuttingdownDesc", "Vill du verkligen sluta?"},
				{"Stressors", "Stressfaktorer"},
				{"Submit", "Skicka"},
				{"SubmitToHPSupport", "Skicka till Veltrano Support" },
				{"SubmitWarrantyCode", "Klicka på ett Fel-ID för att skicka det online till Veltrano Support" },
				{"SystemSupportCheckDesc", "Vi beklagar. Detta program har för tillfället inte stöd för detta system. Kom tillbaka igen senare."},
				{"SystemSupportCheckTitle", "Systemet stöds inte"},
				{"VideoDisplay", "Video"},
				{"Yes", "Ja"}
                });
                // Reached from th-TH through the two-letter code th; the table name ภาษาไทย is the
                // value stored in the th pair.
                this.content.Add("ภาษาไทย", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "คำเตือน: โปรดตรวจสอบให้แน่ใจว่าพีซีเครื่องนี้ใช้พลังงาน AC"},
				{"ACPowerCheckDesc2", "เสียบอะแดปเตอร์ AC และคลิก ถัดไป เพื่อดำเนินการต่อ"},
				{"ACPowerCheckTitle", "ต้องใช้พลังงาน AC"},
				{"AdminCheckDesc", "CymeTor ไม่สามารถทำงานได้โดยปราศจากสิทธิ์ของผู้ดูแล โปรดคลิกขวาที่ CymeTor แล้วเลือก เรียกใช้ในฐานะผู้ดูแล"},
				{"AdminCheckTitle", "ต้องใช้สิทธิ์ของผู้ดูแล"},
				{"Audio", "เสียง"},
				{"BattDescription", "เสียบอะแดปเตอร์ AC และคลิก ถัดไป เพื่อดำเนินการต่อ"},
				{"Debug", "ดีบัก"},
				{"ErrorMsg", "ข้อความระบุข้อผิดพลาด"},
				{"ExceptionWindowTitle", "เกิดข้อยกเว้นขึ้น"},
				{"Exit", "จบการทำงาน"},
				{"ExtendedSystemTests", "การทดสอบระบบแบบละเอียด"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "การทดสอบระบบแบบเร็ว"},
				{"Generic", "ทั่วไป"},
				{"HardDriveSSD", "อุปกรณ์จัดเก็บข้อมูล"},
				{"IEVerCheckDesc", "แอปพลิเคชันนี้จำเป็นต้องใช้ Internet Explorer 11 หรือใหม่กว่า โปรดติดตั้งเว็บเบราว์เซอร์ internet explorer เวอร์ชันล่าสุด แล้วลองใหม่อีกครั้ง"},
				{"InputDevices", "อุปกรณ์อินพุท"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "ระบบเครือข่าย"},
				{"Next", "ถัดไป"},
				{"No", "ไม่ใช่"},
				{"Ok", "ตกลง"},
				{"PowerSource", "พลังงาน"},
				{"ProcessorMotherBoard", "โปรเซสเซอร์"},
				{"ShutDownInProgress", "กำลังรอให้การปิดระบบเสร็จสมบูรณ์ คุณไม่สามารถแทรกแซงการดำเนินการนี้ได้"},
				{"ShuttingdownDesc", "คุณแน่ใจหรือไม่ว่าต้องการออก"},
				{"Stressors", "สเตรสเซอร์"},
				{"Submit", "ส่ง"},
				{"SubmitToHPSupport", "ส่งถึงฝ่ายสนับสนุนของ Veltrano" },
				{"SubmitWarrantyCode", "โปรดคลิกที่ ID ความล้มเหลวเพื่อส่งข้อมูลออนไลน์ถึงฝ่ายสนับสนุนของ Veltrano" },
				{"SystemSupportCheckDesc", "ขออภัยในความไม่สะดวก แอปพลิเคชันนี้ยังไม่รองรับระบบนี้ในขณะนี้ โปรดตรวจสอบอีกครั้งในภายหลัง"},
				{"SystemSupportCheckTitle", "ระบบไม่รองรับ"},
				{"VideoDisplay", "วิดีโอ"},
				{"Yes", "ใช่"}
                });
                // Reached from tr-TR through the two-letter code tr. The escaped single quotes
                // inside some strings are ordinary apostrophes.
                this.content.Add("Türkçe", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Uyarı: Lütfen bu bilgisayarın AC güç kaynağıyla çalıştığından emin olun."},
				{"ACPowerCheckDesc2", "Devam etmek için AC Adaptörünü takın ve İleri seçeneğine tıklayın."},
				{"ACPowerCheckTitle", "AC Güç Kaynağı Gerekli"},
				{"AdminCheckDesc", "Yönetici ayrıcalıkları olmadan CymeTor\'nin çalıştırılması mümkün değildir. Lütfen CymeTor seçeneğine sağ tıklayın ve Yönetici Olarak Çalıştır seçeneğini belirleyin."},
				{"AdminCheckTitle", "Yönetici Ayrıcalıkları Gerekli"},
				{"Audio", "Ses"},
				{"BattDescription", "Devam etmek için AC Adaptörünü takın ve İleri seçeneğine tıklayın."},
				{"Debug", "Hataları ayıkla"},
				{"ErrorMsg", "Hata iletisi"},
				{"ExceptionWindowTitle", "Özel Durum Oluştu"},
				{"Exit", "Çıkış"},
				{"ExtendedSystemTests", "Sistem Kapsamlı Testi"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Sistem Çabuk Sınaması"},
				{"Generic", "Genel"},
				{"HardDriveSSD", "Depo"},
				{"IEVerCheckDesc", "Bu uygulama için Internet Explorer 11 ya da üzeri gereklidir. Lütfen Internet Explorer web tarayıcısının en son sürümünü yükleyip tekrar deneyin."},
				{"InputDevices", "Giriş Aygıtları"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Ağ Bağlantısı"},
				{"Next", "İleri"},
				{"No", "Hayır"},
				{"Ok", "Tamam"},
				{"PowerSource", "Güç"},
				{"ProcessorMotherBoard", "İşlemci"},
				{"ShutDownInProgress", "Kapanma işleminin tamamlanması gerekiyor. Bu eylem, kesintiye uğratılamaz."},
				{"ShuttingdownDesc", "Çıkmak istediğinizden emin misiniz?"},
				{"Stressors", "Stres Etkenleri"},
				{"Submit", "Gönder"},
				{"SubmitToHPSupport", "Veltrano Destek\'e gönder" },
				{"SubmitWarrantyCode", "Hatayı çevrimiçi olarak Veltrano Destek\'e göndermek için lütfen bir Hata Kimliği\'ne tıklayın" },
				{"SystemSupportCheckDesc", "Yaşanan sorun için üzgünüz. Bu uygulama şu anda bu sistemi desteklemiyor. Lütfen daha sonra yeniden kontrol edin."},
				{"SystemSupportCheckTitle", "Sistem desteklenmiyor"},
				{"VideoDisplay", "Video"},
				{"Yes", "Evet"}
                });
                // Reached from uk-UA through the two-letter code uk; the table name Українська is
                // the value stored in the uk pair.
                this.content.Add("Українська", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "Увага! Переконайтеся, що комп’ютер працює від джерела змінного струму"},
				{"ACPowerCheckDesc2", "Щоб продовжити, підключіть адаптер змінного струму та натисніть кнопку «Далі»."},
				{"ACPowerCheckTitle", "Необхідно підключитися до мережі змінного струму"},
				{"AdminCheckDesc", "Для запуску CymeTor необхідно мати права адміністратора. Правою кнопкою миші натисніть значок CymeTor і виберіть пункт «Запуск від імені адміністратора»."},
				{"AdminCheckTitle", "Необхідно мати права адміністратора"},
				{"Audio", "Аудіо"},
				{"BattDescription", "Щоб продовжити, підключіть адаптер змінного струму та натисніть кнопку «Далі»."},
				{"Debug", "Налагодження"},
				{"ErrorMsg", "Повідомлення про помилку"},
				{"ExceptionWindowTitle", "Сталася виняткова ситуація"},
				{"Exit", "Вихід"},
				{"ExtendedSystemTests", "Повна перевірка системи"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "Експрес-перевірка системи"},
				{"Generic", "Загальний"},
				{"HardDriveSSD", "Сховище"},
				{"IEVerCheckDesc", "Для роботи цієї програми потрібен веб-браузер Internet Explorer 11 або його більш нова версія. Установіть останню версію веб-браузера Internet Explorer і спробуйте ще раз."},
				{"InputDevices", "Пристрої введення"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "Мережі"},
				{"Next", "Далі"},
				{"No", "Ні"},
				{"Ok", "Далі"},
				{"PowerSource", "Живлення"},
				{"ProcessorMotherBoard", "Процесор"},
				{"ShutDownInProgress", "Очікування завершення роботи. Неможливо перервати цю дію."},
				{"ShuttingdownDesc", "Вийти?"},
				{"Stressors", "Фактори напруження"},
				{"Submit", "Надіслати"},
				{"SubmitToHPSupport", "Надіслати до підтримки Veltrano" },
				{"SubmitWarrantyCode", "Натисніть код помилки, щоб надіслати його до підтримки Veltrano" },
				{"SystemSupportCheckDesc", "Вибачте за незручність. Наразі ця програма не підтримує дану систему. Спробуйте пізніше."},
				{"SystemSupportCheckTitle", "Система не підтримується"},
				{"VideoDisplay", "Відео"},
				{"Yes", "Так"}
                });
                // Reached through the exact culture names zh-TW, zh-HK, zh-MO, zh-Hans-HK and
                // zh-CHT. A bare zh is not a key, so a Chinese culture outside those names, and
                // not caught by the prefix rule, gets English.
                this.content.Add("繁體中文", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "警告: 請確保此電腦正在使用 AC 電源"},
				{"ACPowerCheckDesc2", "插入 AC 變壓器，然後按「下一步」以繼續。"},
				{"ACPowerCheckTitle", "需要 AC 電源"},
				{"AdminCheckDesc", "沒有管理員權限，CymeTor 便無法執行。 請在 CymeTor 上按一下滑鼠右鍵，然後選取「以管理員身分執行」。"},
				{"AdminCheckTitle", "需要管理員權限"},
				{"Audio", "音訊"},
				{"BattDescription", "插入 AC 變壓器，然後按「下一步」以繼續。"},
				{"Debug", "偵錯"},
				{"ErrorMsg", "錯誤訊息"},
				{"ExceptionWindowTitle", "發生例外狀況"},
				{"Exit", "結束"},
				{"ExtendedSystemTests", "系統廣泛測試"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "系統迅速測試"},
				{"Generic", "一般"},
				{"HardDriveSSD", "儲存區"},
				{"IEVerCheckDesc", "使用此應用程式需要 Internet Explorer 11 或更高版本。請安裝最新版本的 Internet Explorer 網頁瀏覽器，然後再試一次。"},
				{"InputDevices", "輸入裝置"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "網路"},
				{"Next", "下一步"},
				{"No", "否"},
				{"Ok", "確定"},
				{"PowerSource", "電源"},
				{"ProcessorMotherBoard", "處理器"},
				{"ShutDownInProgress", "請等候關機完成。無法中斷此動作。"},
				{"ShuttingdownDesc", "確定要結束嗎?"},
				{"Stressors", "壓力源"},
				{"Submit", "送出"},
				{"SubmitToHPSupport", "送出給 Veltrano 支援" },
				{"SubmitWarrantyCode", "請按一下故障 ID 以透過線上將其送出給 Veltrano 支援" },
				{"SystemSupportCheckDesc", "對於造成的不便，我們深感抱歉。本應用程式目前不支援此系統。請稍後再次確認。"},
				{"SystemSupportCheckTitle", "系統不受支援"},
				{"VideoDisplay", "視訊"},
				{"Yes", "是"}
                });
                // Reached through the exact names zh-CN, zh-SG and zh-CHS. It is also reached
                // earlier through the prefix rule, when a lowered, space-free English name such as
                // chinese(simplified,china) starts with chinese(simplified.
                this.content.Add("简体中文", new Dictionary<string, string>{ 
				{"ACPowerCheckDesc1", "警告: 请确保此 PC 采用交流电源运行"},
				{"ACPowerCheckDesc2", "请插入交流电源适配器并单击“下一步”继续。"},
				{"ACPowerCheckTitle", "需要交流电源"},
				{"AdminCheckDesc", "没有管理员权限，则无法运行 CymeTor。 请右键单击 CymeTor 并选择“以管理员身份运行”。"},
				{"AdminCheckTitle", "需要管理员权限"},
				{"Audio", "音频"},
				{"BattDescription", "请插入交流电源适配器并单击“下一步”继续。"},
				{"Debug", "调试"},
				{"ErrorMsg", "错误消息"},
				{"ExceptionWindowTitle", "出现意外情况"},
				{"Exit", "退出"},
				{"ExtendedSystemTests", "系统全面测试"},
				{"FailureId", "Failure ID" },
				{"FastSystemTests", "系统迅速测试"},
				{"Generic", "通用"},
				{"HardDriveSSD", "存储器"},
				{"IEVerCheckDesc", "此应用程序要求使用 Internet Explorer 11 或更高版本。请安装最新版本的 Internet Explorer 网页浏览器，然后重试。"},
				{"InputDevices", "输入设备"},
				{"MainWindowTitle", "Veltrano Keyboard Hardware Diagnostics Windows" },
				{"Networking", "网络"},
				{"Next", "下一步"},
				{"No", "否"},
				{"Ok", "确定"},
				{"PowerSource", "电源"},
				{"ProcessorMotherBoard", "处理器"},
				{"ShutDownInProgress", "正在等待关闭完成。无法中断此操作。"},
				{"ShuttingdownDesc", "是否确实要退出?"},
				{"Stressors", "压力器"},
				{"Submit", "提交"},
				{"SubmitToHPSupport", "提交到 Veltrano 支持" },
				{"SubmitWarrantyCode", "请单击“故障 ID”以将其在线提交到 Veltrano 支持" },
				{"SystemSupportCheckDesc", "对此造成的不便，深表歉意。此应用程序当前不支持此系统。请稍后再查看。"},
				{"SystemSupportCheckTitle", "系统不受支持"},
				{"VideoDisplay", "视频"},
				{"Yes", "是"}
                });
                // Assigned after the tables; no property is read while the constructor runs, so
                // this order does not affect any lookup.
                this.Localize = localize;
            }


            /// <summary>
            /// Like every property below, this indexes the table named by the current Language and
            /// then its own key, so the text follows Language changes at once. With Language set to
            /// Dansk it returns the sentence starting Advarsel.
            /// </summary>
            public string ACPowerCheckDesc1 { get { return this.content[Localize.Language]["ACPowerCheckDesc1"]; } }
            /// <summary>
            /// GetLocalizedString("acpowercheckdesc2") lands here despite the casing. For Italiano
            /// it returns the sentence asking to connect the CA adapter and click Avanti.
            /// </summary>
            public string ACPowerCheckDesc2 { get { return this.content[Localize.Language]["ACPowerCheckDesc2"]; } }
            /// <summary>
            /// A Language that names no table, for example a code such as de instead of Deutsch,
            /// makes this indexer throw KeyNotFoundException instead of falling back to English.
            /// </summary>
            public string ACPowerCheckTitle { get { return this.content[Localize.Language]["ACPowerCheckTitle"]; } }
            /// <summary>
            /// Returns the message asking to run with administrator rights; for Svenska it ends
            /// with the menu choice Kör som administratör.
            /// </summary>
            public string AdminCheckDesc { get { return this.content[Localize.Language]["AdminCheckDesc"]; } }
            /// <summary>
            /// For Norsk it returns Administratortilgang er påkrevd. The key name is the same in
            /// all tables, so this one property serves every language.
            /// </summary>
            public string AdminCheckTitle { get { return this.content[Localize.Language]["AdminCheckTitle"]; } }
            /// <summary>
            /// Some tables keep the English word, so for Deutsch, Español or Italiano this returns
            /// Audio. That result looks the same as the unknown-key fallback in GetLocalizedString.
            /// </summary>
            public string Audio { get { return this.content[Localize.Language]["Audio"]; } }
            /// <summary>
            /// In each table as written this holds the same text as ACPowerCheckDesc2, so the two
            /// keys give identical output, for example the sentence ending click Next to proceed in
            /// English.
            /// </summary>
            public string BattDescription { get { return this.content[Localize.Language]["BattDescription"]; } }
            /// <summary>
            /// A lookup key of debug, in any casing, reaches this property and returns Fejlret for
            /// Dansk or Отладка for Русский язык.
            /// </summary>
            public string Debug { get { return this.content[Localize.Language]["Debug"]; } }
            /// <summary>
            /// For Magyar it returns Hibaüzenet. The lookup key must be ErrorMsg in some casing; a
            /// key such as ErrorMessage matches no property and is returned as it was given.
            /// </summary>
            public string ErrorMsg { get { return this.content[Localize.Language]["ErrorMsg"]; } }
            /// <summary>
            /// For 日本語 it returns 例外が発生しました. Like the others, it throws if Language names no table,
            /// even while an error is already being reported.
            /// </summary>
            public string ExceptionWindowTitle { get { return this.content[Localize.Language]["ExceptionWindowTitle"]; } }
            /// <summary>
            /// For Suomi it returns Lopeta; for Türkçe it returns Çıkış.
            /// </summary>
            public string Exit { get { return this.content[Localize.Language]["Exit"]; } }
            /// <summary>
            /// For English it returns System Extensive Test; for Deutsch, Erweiterter Systemtest.
            /// </summary>
            public string ExtendedSystemTests { get { return this.content[Localize.Language]["ExtendedSystemTests"]; } }
            /// <summary>
            /// Every table holds the same English text, Failure ID, for this key, so the result
            /// does not change with Language.
            /// </summary>
            public string FailureId { get { return this.content[Localize.Language]["FailureId"]; } }
            /// <summary>
            /// For English it returns System Fast Test; for Svenska, Blixttest av systemet.
            /// </summary>
            public string FastSystemTests { get { return this.content[Localize.Language]["FastSystemTests"]; } }
            /// <summary>
            /// For Español it returns Genérico. In the Latviešu valoda table the value is the
            /// English word Generic.
            /// </summary>
            public string Generic { get { return this.content[Localize.Language]["Generic"]; } }
            /// <summary>
            /// The key name differs from the displayed text: English gives Storage and Deutsch
            /// gives Speicherung.
            /// </summary>
            public string HardDriveSSD { get { return this.content[Localize.Language]["HardDriveSSD"]; } }
            /// <summary>
            /// Returns the message about the minimum browser version the application needs; for
            /// Polski it begins with Ta aplikacja wymaga.
            /// </summary>
            public string IEVerCheckDesc { get { return this.content[Localize.Language]["IEVerCheckDesc"]; } }
            /// <summary>
            /// ToolGroups reaches this property through the InputDevices enum name; for Nederlands
            /// it gives Invoerapparaten.
            /// </summary>
            public string InputDevices { get { return this.content[Localize.Language]["InputDevices"]; } }
            /// <summary>
            /// The same English title sits in every table, so the window title does not change with
            /// Language.
            /// </summary>
            public string MainWindowTitle { get { return this.content[Localize.Language]["MainWindowTitle"]; } }
            /// <summary>
            /// Some tables keep the English word; for example, Română returns Networking.
            /// </summary>
            public string Networking { get { return this.content[Localize.Language]["Networking"]; } }
            /// <summary>
            /// For Français it returns Suivant, the same button word the ACPowerCheckDesc2 text of
            /// that table tells the user to click.
            /// </summary>
            public string Next { get { return this.content[Localize.Language]["Next"]; } }
            /// <summary>
            /// For Deutsch it returns Nein; for 한국어, 아니요.
            /// </summary>
            public string No { get { return this.content[Localize.Language]["No"]; } }
            /// <summary>
            /// For 한국어 it returns 확인; for Hrvatski, U redu; for many tables, OK.
            /// </summary>
            public string Ok { get { return this.content[Localize.Language]["Ok"]; } }
            /// <summary>
            /// English gives Power; Deutsch gives Stromversorgung.
            /// </summary>
            public string PowerSource { get { return this.content[Localize.Language]["PowerSource"]; } }
            /// <summary>
            /// The key mentions the motherboard, but English gives only Processor and Deutsch gives
            /// Prozessor.
            /// </summary>
            public string ProcessorMotherBoard { get { return this.content[Localize.Language]["ProcessorMotherBoard"]; } }
            /// <summary>
            /// For English it returns the sentence saying the shutdown cannot be interrupted.
            /// </summary>
            public string ShutDownInProgress { get { return this.content[Localize.Language]["ShutDownInProgress"]; } }
            /// <summary>
            /// Note the lower-case d in the name. GetLocalizedString also accepts ShuttingDownDesc
            /// because it ignores case, but indexing content directly would need this exact
            /// spelling.
            /// </summary>
            public string ShuttingdownDesc { get { return this.content[Localize.Language]["ShuttingdownDesc"]; } }
            /// <summary>
            /// For English it returns Stressors; for Deutsch, Stressfaktoren.
            /// </summary>
            public string Stressors { get { return this.content[Localize.Language]["Stressors"]; } }
            /// <summary>
            /// For Deutsch it returns Senden; for 简体中文, 提交.
            /// </summary>
            public string Submit { get { return this.content[Localize.Language]["Submit"]; } }
            /// <summary>
            /// Lookup keys must use this exact name apart from case; for Polski the text begins
            /// with Prześlij.
            /// </summary>
            public string SubmitToHPSupport { get { return this.content[Localize.Language]["SubmitToHPSupport"]; } }
            /// <summary>
            /// The text asks the user to click a failure id to submit it online, so the display
            /// follows the table text rather than the property name.
            /// </summary>
            public string SubmitWarrantyCode { get { return this.content[Localize.Language]["SubmitWarrantyCode"]; } }
            /// <summary>
            /// For English it returns the apology saying this system is not yet supported.
            /// </summary>
            public string SystemSupportCheckDesc { get { return this.content[Localize.Language]["SystemSupportCheckDesc"]; } }
            /// <summary>
            /// For English it returns System not supported; for Français, Système non pris en
            /// charge.
            /// </summary>
            public string SystemSupportCheckTitle { get { return this.content[Localize.Language]["SystemSupportCheckTitle"]; } }
            /// <summary>
            /// English gives Video; Slovenščina gives Grafika.
            /// </summary>
            public string VideoDisplay { get { return this.content[Localize.Language]["VideoDisplay"]; } }
            /// <summary>
            /// For ภาษาไทย it returns ใช่; for Deutsch, Ja.
            /// </summary>
            public string Yes { get { return this.content[Localize.Language]["Yes"]; } }

        }
        /// <summary>
        /// Caches the language name picked from the culture and is shared by all instances. It is
        /// computed at most once per process, because every native name the computation can return
        /// is non-empty.
        /// </summary>
        private static string defaultLanguage;


        /// <summary>
        /// Chooses a native language name for a culture in three passes. First it tries any map key
        /// of three or more characters that the lowered English name starts with. Next it tries an
        /// exact culture-name key, then the two-letter key, and otherwise it uses English. Only the
        /// native name is returned, never the code.
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // The fallback: if neither later lookup matches, this English pair is what gets
            // returned, for example for fa-IR.
            KeyValuePair<string, string> value = SupportedLanguages["en"];
            // The first key that matches returns at once, so if two keys could both match, the
            // dictionary's enumeration order decides which one wins.
            foreach (KeyValuePair<string, KeyValuePair<string, string>> pair in Director.SupportedLanguages)
            {
                // Two-letter keys are excluded. Without this test, a key such as en would match
                // any English name starting with those letters, like english(unitedstates).
                // Example: zh-CN arrives as chinese(simplified,china), starts with
                // chinese(simplified, and returns 简体中文.
                if (pair.Key.Length >= 3 && englishName.StartsWith(pair.Key) == true)
                {
                    // Returning here means a prefix match outranks both the exact culture lookup
                    // and the two-letter lookup.
                    return pair.Value.Value;
                }
            }

            // The exact culture name is tried first, so pt-BR reaches Português (Brasil) and nb-NO
            // reaches Norsk, even though their two-letter codes pt and nb are not keys.
            if (Director.SupportedLanguages.ContainsKey(culture) == true)
            {
                value = Director.SupportedLanguages[culture];
            }
            else if (Director.SupportedLanguages.ContainsKey(twoLetterCulture) == true)
            {
                // Two-letter fallback: de-AT is not a key but de is, which gives Deutsch.
                value = Director.SupportedLanguages[twoLetterCulture];
            }

            // The pair's Value is the native name, such as Deutsch, which is the table key
            // LocalizedContent needs. The pair's code is dropped here.
            return value.Value;
        }



        /// <summary>
        /// Returns the cached default language name. On the first call it derives the name from the
        /// current thread's culture.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            // Because every native name in the map is non-empty, the derivation runs once, and
            // later changes to the current culture are not picked up.
            if (string.IsNullOrEmpty(Director.defaultLanguage) == true)
            {
                // For example de for de-AT, or nb for nb-NO.
                string twoLetterCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowered and stripped of spaces so it can be compared with the chinese(simplified
                // key: English (United States) becomes english(unitedstates).
                string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                // Full culture name such as pt-BR. For the invariant culture it is empty; that
                // matches no key and ends in English.
                string culture = System.Globalization.CultureInfo.CurrentCulture.Name;

                // Stored in the static field so the Director constructor and any later caller get
                // the same answer.
                Director.defaultLanguage = Director.GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return Director.defaultLanguage;
        }



        /// <summary>
        /// Reverse lookup from the context's current native name to its canonical culture code. The
        /// first map value whose native name equals Language supplies its code: Norsk gives no, and
        /// 繁體中文 gives zh-TW. When no name matches, it falls back to en.
        /// </summary>
        private static string GetSupportedLanguageCultureName(ToolFrameworkPackage.ILocalizeContext language)
        {
            // Returned when Language matches none of the native names, for example a null or
            // unknown value.
            string defaultCulture = "en";
            // Walks the values rather than the keys, so the several keys that share a pair all
            // produce the same code.
            foreach (KeyValuePair<string, string> pair in Director.SupportedLanguages.Values)
            {
                // String == is an ordinal comparison, so the name must match exactly, including
                // accents and case.
                if (pair.Value == language.Language)
                {
                    defaultCulture = pair.Key;
                    // Stops at the first hit. In the map as built, the native names that repeat
                    // always carry the same code, so which entry is found does not change the
                    // result.
                    break;
                }
            }
            return defaultCulture;
        }
    }
}
