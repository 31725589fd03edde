/*
 * Defines the table of configurable application settings. Each AppSettingKey entry pairs a lookup
 * key and its default value text with Arabic and English labels and hints, display hints
 * (multi-line, text direction) and a value kind with an optional numeric range. AppSettingKeys
 * holds the table in All, and IsKnown and Find look entries up by key, ignoring letter case. Every
 * default is stored as a string, including the numeric and Bool entries, so callers receive values
 * as text and must parse them.
 */
using System.Text.Json;

namespace GALTATEC.Licensing.Contracts
{
    /// <summary>
    /// Positional record, so two entries with the same values compare equal. The optional members
    /// default to a single-line, left-to-right Text entry with Min and Max both 0. Only the two
    /// numeric entries below set a range: 1 to 168 for the re-check hours and 1 to 60 for the
    /// offline grace days.
    /// </summary>
    public sealed record AppSettingKey(
        string Key, string DefaultValue, string LabelAr, string LabelEn,
        string HintAr, string HintEn, bool Multiline = false, string Dir = "ltr",
        AppSettingKind Kind = AppSettingKind.Text, double Min = 0, double Max = 0);

    public static class AppSettingKeys
    {
        /// <summary>
        /// This is a const, so its value is copied into every assembly that reads it at compile
        /// time. Those assemblies see a new value only after they are rebuilt.
        /// </summary>
        public const int DefaultsRevision = 3;

        /// <summary>
        /// Entries are grouped by key prefix: licensing, integrations and system, then more
        /// licensing entries and the updates entries. Several defaults are empty strings, and their
        /// hints say an empty value falls back to text or a folder shipped with the program, or
        /// hides a link. Keys must stay distinct even when case is ignored, because Find returns
        /// only the first match.
        /// </summary>
        public static readonly AppSettingKey[] All = new[]
        {
            new AppSettingKey("licensing.api_base_url", "http://api.product-site.example/",
                "رابط خدمة التراخيص", "Licensing service link",
                "جذر خدمة التراخيص (يُضاف إليه API/lc تلقائيًا). تغييره ينقل كل النسخ إلى خادم آخر.",
                "Root of the licensing service (API/lc is appended). Changing it moves every copy to another server.",
                Kind: AppSettingKind.Url),
            new AppSettingKey("licensing.purchase_web_url", "http://lc.product-site.example/",
                "رابط موقع الشراء", "Purchase site link",
                "يفتحه زر شراء ترخيص في التطبيق.", "Opened by the buy-licence button in the app.",
                Kind: AppSettingKind.Url),
            new AppSettingKey("licensing.check_interval_hours", "24",
                "فترة إعادة التحقق من الترخيص (ساعة)", "Licence re-check interval (hours)",
                "كل كم ساعة يتحقق التطبيق من الترخيص أثناء التشغيل.",
                "How often the app re-checks the licence while running.",
                Kind: AppSettingKind.Decimal, Min: 1, Max: 168),
            new AppSettingKey("licensing.offline_grace_days", "7",
                "أيام السماح دون اتصال", "Offline grace (days)",
                "مدة بقاء الترخيص صالحًا دون الوصول للخادم.",
                "How long the licence stays valid without reaching the server.",
                Kind: AppSettingKind.Int, Min: 1, Max: 60),

            new AppSettingKey("integrations.web_loc", "https://product-site.example/dga/",
                "رابط العرض المرئي للمتطلبات", "Requirements visual display link",
                "موقع صفحات العرض المرئي لكل متطلب (ينتهي بـ /).",
                "Site of the visual page of each requirement (ends with /).",
                Kind: AppSettingKind.Url),
            new AppSettingKey("integrations.dga_sync_url", "http://api.product-site.example/API/dga",
                "رابط منصة بيانات القياس", "Measurement data platform link",
                "منه تُحدَّث المناظير والمتطلبات ومكوناتها.",
                "Source of perspectives, requirements and their components.",
                Kind: AppSettingKind.Url),
            new AppSettingKey("integrations.help_loc", "",
                "موقع دليل الاستخدام", "User guide location",
                "فارغ = مجلد Help بجوار البرنامج ، أو مجلد شبكة ، أو رابط موقع.",
                "Empty = the Help folder next to the program, or a network folder, or a web link."),

            new AppSettingKey("system.website", "https://product-site.example",
                "الموقع الإلكتروني", "Website",
                "يظهر في شاشة عن النظام.", "Shown on the About screen.",
                Kind: AppSettingKind.Url),
            new AppSettingKey("system.support_email", "support@product-site.example",
                "بريد الدعم الفني", "Support e-mail",
                "يظهر للمستخدم عند الحاجة للدعم.", "Shown to the user when support is needed."),
            new AppSettingKey("system.support_mobile", "+966500000000",
                "جوال الدعم الفني", "Support mobile",
                "يظهر للمستخدم عند الحاجة للدعم.", "Shown to the user when support is needed."),

            new AppSettingKey("licensing.pay_note_ar", "",
                "نص السداد والاعتماد (عربي)", "Payment & approval note (Arabic)",
                "يظهر للعميل في شاشة الترخيص والتفعيل داخل التطبيق كما يُكتب هنا. اتركه فارغًا لاستخدام النص المرفق بالبرنامج.",
                "Shown to the customer verbatim in the app's licence screen. Leave empty to use the text shipped with the program.",
                Multiline: true, Dir: "rtl"),
            new AppSettingKey("licensing.pay_note_en", "",
                "نص السداد والاعتماد (إنجليزي)", "Payment & approval note (English)",
                "نفس النص لواجهة البرنامج الإنجليزية.", "The same note for the program's English interface.",
                Multiline: true, Dir: "ltr"),
            new AppSettingKey("licensing.coupon_offer_enabled", "false",
                "إتاحة عرض كود الخصم", "Offer a discount code",
                "true لإظهار رابط «اضغط للحصول على كود خصم» في شاشة الترخيص ، false لإخفائه (لا عرض حاليًا).",
                "true shows the \"get a discount code\" link in the app's licence screen, false hides it.",
                Kind: AppSettingKind.Bool),
            new AppSettingKey("licensing.coupon_offer_url", "",
                "رابط الحصول على كود الخصم", "Discount code link",
                "الصفحة التي تُفتح بالمتصفح ، مثل صفحة تقييم المؤشرات. فارغ = لا يظهر الرابط مهما كانت الإتاحة.",
                "The page opened in the browser, e.g. the indicator rating page. Empty = the link never shows.",
                Kind: AppSettingKind.Url),
            new AppSettingKey("updates.how_to_ar", "",
                "خطوات التحديث (عربي)", "How to update (Arabic)",
                "تظهر للعميل في شاشة «عن النظام» عند توفر إصدار جديد. اتركها فارغة لاستخدام الخطوات المرفقة بالبرنامج.",
                "Shown to the customer in the About screen when a new release is available. Leave empty to use the steps shipped with the program.",
                Multiline: true, Dir: "rtl"),
            new AppSettingKey("updates.how_to_en", "",
                "خطوات التحديث (إنجليزي)", "How to update (English)",
                "النص الإنجليزي لخطوات التحديث.", "The English text of the update steps.",
                Multiline: true, Dir: "ltr"),
        };

        /// <summary>
        /// True when Find locates an entry; an unknown key gives false.
        /// </summary>
        public static bool IsKnown(string key) => Find(key) != null;

        /// <summary>
        /// Scans All in order using an ordinal, case-insensitive comparison, so
        /// "LICENSING.API_BASE_URL" finds the licensing.api_base_url entry. It returns null when
        /// nothing matches, including for a null key, because string.Equals returns false when only
        /// one side is null.
        /// </summary>
        public static AppSettingKey? Find(string key) =>
            All.FirstOrDefault(k => string.Equals(k.Key, key, StringComparison.OrdinalIgnoreCase));
    }
}
