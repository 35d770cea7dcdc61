/*
 * Builds a fixed set of example data: five categories and seven notes that refer to them. Both
 * collections are built the first time they are read and then cached. Reading Notes first also
 * builds Categories, because each note takes its category by index. No notes are loaded from
 * storage, and none of these objects are handed to the app's controller.
 */
using System;
using System.Linq;
using DarkNote.Tools;
using DarkNote.Model;
using System.Windows.Media;
using Microsoft.Phone.Shell;
using System.Windows;

namespace DarkNote.ViewModel
{
    /// <summary>
    /// It has no constructor logic and no change events. Its two collections are filled only when
    /// their getters are first called.
    /// </summary>
    public class SampleViewModel
    {
        /// <summary>
        /// Stays null until the first read of Categories. From then on the same collection object
        /// is returned.
        /// </summary>
        private SmartCollection<CategoryModel> _categories;
        public SmartCollection<CategoryModel> Categories
        {
            get{
                // The null check makes the five categories be built only once. Later reads return
                // the same CategoryModel objects, which the notes share.
                if (null == _categories)
                {
                    // Categories are added in a fixed order, and Notes depends on that order
                    // through the indexes 0 to 2.
                    _categories = new SmartCollection<CategoryModel>();
                    // Each brush color is fully opaque, with alpha 255. In every pair, each RGB
                    // channel of WhiteBrush is lower than in DarkBrush. For example, here
                    // 149,255,255 drops to 72,182,182, so the light theme gets the darker shade.
                    _categories.Add(new CategoryModel
                    {
                        Name = "1",
                        DarkBrush = new SolidColorBrush(Color.FromArgb(255, 149, 255, 255)),
                        WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 72, 182, 182))
                    });
                    // Index 1, named "2". Its two brushes are shades of gray: 243 on each channel
                    // for the dark theme and 115 for the light theme.
                    _categories.Add(new CategoryModel
                    {
                        Name = "2",
                        DarkBrush = new SolidColorBrush(Color.FromArgb(255, 243, 243, 243)),
                        WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 115, 115, 115))
                    });
                    // Index 2, named "3". This category is used by three of the notes below, more
                    // than any other.
                    _categories.Add(new CategoryModel
                    {
                        Name = "3",
                        DarkBrush = new SolidColorBrush(Color.FromArgb(255, 254, 254, 223)),
                        WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 211, 211, 21))
                    });
                    // Index 3, named "4". No sample note refers to it, so it appears only in
                    // Categories.
                    _categories.Add(new CategoryModel
                    {
                        Name = "4",
                        DarkBrush = new SolidColorBrush(Color.FromArgb(255, 255, 213, 213)),
                        WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 219, 101, 101))
                    });
                    // Index 4, named "5". Like index 3, no note uses it.
                    _categories.Add(new CategoryModel
                    {
                        Name = "5",
                        DarkBrush = new SolidColorBrush(Color.FromArgb(255, 255, 231, 188)),
                        WhiteBrush = new SolidColorBrush(Color.FromArgb(255, 222, 165, 62))
                    });
                    
                }
                // Returns the cached collection. Changes made to it through this reference last
                // for the lifetime of this instance.
                return _categories;

            }
        }

        /// <summary>
        /// Stays null until Notes is first read. After that, every read returns the same seven
        /// notes.
        /// </summary>
        private SmartCollection<NoteModel> _notes;
        public SmartCollection<NoteModel> Notes
        {
            get
            {
                // Built only once. The Categories[...] reads inside fill the category collection
                // first if it is still null.
                if (null == _notes)
                {
                    _notes = new SmartCollection<NoteModel>();
                    // Category stores the CategoryModel object itself, not a copy. This note and
                    // the fourth note both hold index 0, named "1", so a change to that category
                    // is seen through both of them.
                    _notes.Add(new NoteModel
                    {
                        Message = "Lorem ipsum dolor sit amet, consetetur sadipscing elitr, sed diam nonumy eirmod tempor invidunt ut labore et dolore magna aliquyam erat, sed diam voluptua. At vero eos et accusam et justo duo dolores et ea rebum. Stet clita kasd gubergren, no sea takimata sanctus est Lorem ipsum dolor sit amet. Lorem ipsum dolor sit amet, consetetur sadipscing elitr, sed diam nonumy eirmod tempor invidunt ut labore et dolore magna aliquyam erat, sed diam voluptua. At vero eos et accusam et justo duo dolores et ea rebum. Stet clita kasd gubergren, no sea takimata sanctus est Lorem ipsum dolor sit amet.",
                        Date = DateTime.Now,
                        Category = Categories[0]
                    });
                    // The longest message in the set. The messages range from a few words up to
                    // many paragraphs.
                    _notes.Add(new NoteModel
                    {
                        Message = "Lorem ipsum dolor sit amet, consectetaur adipisicing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat. Duis aute irure dolor in reprehenderit in voluptate velit esse cillum dolore eu fugiat nulla pariatur. Excepteur sint occaecat cupidatat non proident, sunt in culpa qui officia deserunt mollit anim id est laborum Et harumd und lookum like Greek to me, dereud facilis est er expedit distinct. Nam liber te conscient to factor tum poen legum odioque civiuda. Et tam neque pecun modut est neque nonor et imper ned libidig met, consectetur adipiscing elit, sed ut labore et dolore magna aliquam makes one wonder who would ever read this stuff? Bis nostrud exercitation ullam mmodo consequet. Duis aute in voluptate velit esse cillum dolore eu fugiat nulla pariatur. At vver eos et accusam dignissum qui blandit est praesent luptatum delenit aigue excepteur sint occae. Et harumd dereud facilis est er expedit distinct. Nam libe soluta nobis eligent optio est congue nihil impedit doming id Lorem ipsum dolor sit amet, consectetur adipiscing elit, set eiusmod tempor incidunt et labore et dolore magna aliquam. Ut enim ad minim veniam, quis nostrud exerc. Irure dolor in reprehend incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat. Duis aute irure dolor in reprehenderit in voluptate velit esse molestaie cillum. Tia non ob ea soluad incommod quae egen ium improb fugiend. Officia deserunt mollit anim id est laborum Et harumd dereud facilis est er expedit distinct. Nam liber te conscient to factor tum poen legum odioque civiuda et tam. Neque pecun modut est neque nonor et imper ned libidig met, consectetur adipiscing elit, sed ut labore et dolore magna aliquam is nostrud exercitation ullam mmodo consequet. Duis aute in voluptate velit esse cillum dolore eu fugiat nulla pariatur. At vver eos et accusam dignissum qui blandit est praesent. Trenz pruca beynocguon doas nog apoply su trenz ucu hugh rasoluguon monugor or trenz ucugwo jag scannar. Wa hava laasad trenzsa gwo producgs su IdfoBraid, yop quiel geg ba solaly rasponsubla rof trenzur sala ent dusgrubuguon. Offoctivo immoriatoly, hawrgasi pwicos asi sirucor.Thas sirutciun applios tyu thuso itoms ghuso pwicos gosi sirucor in mixent gosi sirucor ic mixent ples cak ontisi sowios uf Zerm hawr rwivos. Unte af phen neige pheings atoot Prexs eis phat eit sakem eit vory gast te Plok peish ba useing phen roxas. Eslo idaffacgad gef trenz beynocguon quiel ba trenz Spraadshaag ent trenz dreek wirc procassidt program. Cak pwico vux bolug incluros all uf cak sirucor hawrgasi itoms alung gith cakiw nog pwicos. Plloaso mako nuto uf cakso dodtos anr koop a cupy uf cak vux noaw yerw phuno. Whag schengos, uf efed, quiel ba mada su otrenzr swipontgwook proudgs hus yag su ba dagarmidad. Plasa maku noga wipont trenzsa schengos ent kaap zux copy wipont trenz kipg naar mixent phona. Cak pwico siructiun ruos nust apoply tyu cak UCU sisulutiun munityuw uw cak UCU-TGU jot scannow. Trens roxas eis ti Plokeing quert loppe eis yop prexs. Piy opher hawers, eit yaggles orn ti sumbloat alohe plok. Su havo loasor cakso tgu pwuructs tyu InfuBwain, ghu gill nug bo suloly sispunsiblo fuw cakiw salo anr ristwibutiun. Hei muk neme eis loppe. Treas em wankeing ont sime ploked peish rof phen sumbloat syug si phat phey gavet peish ta paat ein pheeir sumbloats. Aslu unaffoctor gef cak siructiun gill bo cak spiarshoot anet cak GurGanglo gur pwucossing pwutwam. Ghat dodtos, ig pany, gill bo maro tyu ucakw suftgasi pwuructs hod yot tyubo rotowminor. Plloaso mako nuto uf cakso dodtos anr koop a cupy uf cak vux noaw yerw phuno. Whag schengos, uf efed, quiel ba mada su otrenzr swipontgwook proudgs hus yag su ba dagarmidad. Plasa maku noga wipont trenzsa schengos ent kaap zux copy wipont trenz kipg naar mixent phona. Cak pwico siructiun ruos nust apoply tyu cak UCU sisulutiun munityuw uw cak UCU-TGU jot scannow. Trens roxas eis ti Plokeing quert loppe eis yop prexs. Piy opher hawers, eit yaggles orn ti sumbloat alohe plok. Su havo loasor cakso tgu pwuructs tyu.",
                        Date = DateTime.Now,
                        Category = Categories[1]
                    });
                    // The only message that is not in English. It uses category index 2.
                    _notes.Add(new NoteModel
                    {
                        Message = "Damit Ihr indess erkennt, woher dieser ganze Irrthum gekommen ist, und weshalb man die Lust anklagt und den Schmerz lobet, so will ich Euch Alles eröffnen und auseinander setzen, was jener Begründer der Wahrheit und gleichsam Baumeister des glücklichen Lebens selbst darüber gesagt hat.",
                        Date = DateTime.Now,
                        Category = Categories[2]
                    });
                    // A second note for category index 0.
                    _notes.Add(new NoteModel
                    {
                        Message = "But I must explain to you how all this mistaken idea of denouncing pleasure and praising pain was born and I will give you a complete account of the system, and expound the actual teachings of the great explorer of the truth, the master-builder of human happiness.",
                        Date = DateTime.Now,
                        Category = Categories[0]
                    });
                    // DateTime.Now is read separately for each note, so the dates differ only by
                    // the short time between these statements.
                    _notes.Add(new NoteModel
                    {
                        Message = "To take a trivial example, which of us ever undertakes laborious physical exercise, except to obtain some advantage from it?",
                        Date = DateTime.Now,
                        Category = Categories[2]
                    });
                    // A short one-line message, the second note for category index 1.
                    _notes.Add(new NoteModel
                    {
                        Message = "Lorem ipsum dolor sit amet, consetetur sadipscing elitr, sed diam",
                        Date = DateTime.Now,
                        Category = Categories[1]
                    });
                    // The shortest message. The category indexes of the seven notes run 0, 1, 2,
                    // 0, 2, 1, 2.
                    _notes.Add(new NoteModel
                    {
                        Message = "Lorem ipsum dolor sit amet",
                        Date = DateTime.Now,
                        Category = Categories[2]
                    });
                }
                // The same collection instance is returned on every later read, including any
                // notes added to it afterwards.
                return _notes;
            }
        }
    }
}
