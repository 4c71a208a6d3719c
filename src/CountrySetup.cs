/*
 * Builds a fixed table of countries and an ordering of their integer keys. SetupCountries creates
 * a new dictionary from an int key to a Country. It fills each Name and an ImageNumber written
 * 1-based, then lowers every ImageNumber by one before returning, so callers see 0-based values.
 * SetupCountryIndexList reads only the keys of a dictionary it is given: it returns four fixed
 * keys (the U.S.A., United Kingdom, Germany and France entries of the table) followed by every key
 * in the dictionary. Both methods are static and keep no state between calls, so they can be
 * called in any order and as often as needed.
 */
using System.Collections.Generic;

namespace SnowSurvival
{
    /// <summary>
    /// Holds static methods only. The private constructor stops other code from creating instances,
    /// and the sealed modifier stops subclassing, so the methods are always called on the type
    /// itself, as in CountrySetup.SetupCountries().
    /// </summary>
    public sealed class CountrySetup
    {
        /// <summary>
        /// Runs no code; the class has no static fields to initialize.
        /// </summary>
        static CountrySetup()
        {
        }

        /// <summary>
        /// Private, so no code outside this class can write new CountrySetup().
        /// </summary>
        private CountrySetup()
        {
        }

        /// <summary>
        /// Returns a new list of country keys: the four fixed keys first, then each key of
        /// countries in the order the dictionary enumerates them. Nothing is filtered or
        /// deduplicated. When countries comes from SetupCountries, the keys 264, 259, 98 and 92
        /// therefore appear twice: once at indexes 0 to 3 and again later. A search for the first
        /// index of one of them finds the leading copy. An empty dictionary yields just the four
        /// fixed keys. A null dictionary throws NullReferenceException when the loop asks it for an
        /// enumerator.
        /// </summary>
        public static List<int> SetupCountryIndexList(Dictionary<int,Country> countries)
        {
            // A fresh list on every call, so a caller may sort, trim or edit it without affecting
            // the dictionary or the list handed to any other caller.
            List<int> counyryList = new List<int>();
            // The four fixed keys are added without checking that countries contains them. They
            // match entries in SetupCountries, so if a key there changes, it must change here too,
            // or the list will start with a key that the dictionary lacks.
            counyryList.Add(264); // USA
            counyryList.Add(259); // UK
            counyryList.Add(98);  // GERMANY
            counyryList.Add(92);  // FRANCE
            // Copies keys only; the Country values are never read. With the table from
            // SetupCountries, this appends 250 keys, including -1, so the returned list holds 254
            // entries.
            foreach (var entry in countries)
            {
                counyryList.Add(entry.Key);
            }
            // The caller owns the returned list; nothing here keeps a reference to it.
            return counyryList;

        }

        /// <summary>
        /// Builds and returns a new dictionary of 250 entries, one of them the placeholder under
        /// key -1. Keys are not contiguous: 16, 33, 43 to 55, 95, 202 to 208, 260 to 263 and 265 to
        /// 314 are unused. ImageNumber follows its own sequence, so code must look up a country's
        /// image through its ImageNumber and never through its key. Each call creates new Country
        /// objects, so changing one returned dictionary does not affect another.
        /// </summary>
        public static Dictionary<int, Country> SetupCountries()
        {
            // Dictionary.Add throws ArgumentException for a key that is already present. A
            // repeated key in the lines below therefore makes this whole call fail instead of
            // silently replacing an entry.
            Dictionary<int, Country> countries = new Dictionary<int, Country>();

            // ImageNumber values in these lines are written 1-based; the loop at the end subtracts
            // one from each, so Abkhazia ends with ImageNumber 0. Any new entry must also be
            // written 1-based. Up to key 42, each key equals its written ImageNumber.
            countries.Add(1,new Country { Name = "Abkhazia", ImageNumber = 1});
            countries.Add(2, new Country { Name = "Afghanistan", ImageNumber = 2});
            countries.Add(3, new Country { Name = "Aland", ImageNumber = 3});
            countries.Add(4, new Country { Name = "Albania", ImageNumber = 4});
            countries.Add(5, new Country { Name = "Algeria", ImageNumber = 5});
            countries.Add(6, new Country { Name = "American Samoa", ImageNumber = 6});
            countries.Add(7, new Country { Name = "Andorra", ImageNumber = 7});
            countries.Add(8, new Country { Name = "Angola", ImageNumber = 8});
            countries.Add(9, new Country { Name = "Anguilla", ImageNumber = 9});
            countries.Add(10, new Country { Name = "Antigua & Barbuda", ImageNumber = 10});
            countries.Add(11, new Country { Name = "Argentina", ImageNumber = 11});
            countries.Add(12, new Country { Name = "Armenia", ImageNumber = 12});
            countries.Add(13, new Country { Name = "Aruba", ImageNumber = 13});
            countries.Add(14, new Country { Name = "Ascension Island", ImageNumber = 14});
            countries.Add(15, new Country { Name = "Australia", ImageNumber = 15});
            // Key 16 and written ImageNumber 16 are both skipped. Austria ends with ImageNumber
            // 16, and no entry ends with 15.
            countries.Add(17, new Country { Name = "Austria", ImageNumber = 17});
            countries.Add(18, new Country { Name = "Azerbaijan", ImageNumber = 18});
            countries.Add(19, new Country { Name = "The Bahamas", ImageNumber = 19});
            countries.Add(20, new Country { Name = "Bahrain", ImageNumber = 20});
            countries.Add(21, new Country { Name = "Bangladesh", ImageNumber = 21});
            countries.Add(22, new Country { Name = "Barbados", ImageNumber = 22});
            countries.Add(23, new Country { Name = "Belarus", ImageNumber = 23});
            countries.Add(24, new Country { Name = "Belgium", ImageNumber = 24});
            countries.Add(25, new Country { Name = "Belize", ImageNumber = 25});
            countries.Add(26, new Country { Name = "Bermuda", ImageNumber = 26});
            countries.Add(27, new Country { Name = "Benin", ImageNumber = 27});
            countries.Add(28, new Country { Name = "Bhutan", ImageNumber = 28});
            countries.Add(29, new Country { Name = "Bolivia", ImageNumber = 29});
            countries.Add(30, new Country { Name = "Bosnia & Herz.", ImageNumber = 30});
            countries.Add(31, new Country { Name = "Botswana", ImageNumber = 31});
            countries.Add(32, new Country { Name = "Brazil", ImageNumber = 32});
            // Key 33 and written ImageNumber 33 are both skipped. British IOT ends with
            // ImageNumber 33, and no entry ends with 32.
            countries.Add(34, new Country { Name = "British IOT", ImageNumber = 34});
            countries.Add(35, new Country { Name = "Virgin Islands", ImageNumber = 35});
            countries.Add(36, new Country { Name = "Brunei", ImageNumber = 36});
            countries.Add(37, new Country { Name = "Bulgaria", ImageNumber = 37});
            countries.Add(38, new Country { Name = "Burkina Faso", ImageNumber = 38});
            countries.Add(39, new Country { Name = "Burundi", ImageNumber = 39});
            countries.Add(40, new Country { Name = "Cambodia", ImageNumber = 40});
            countries.Add(41, new Country { Name = "Cameroon", ImageNumber = 41});
            countries.Add(42, new Country { Name = "Canada", ImageNumber = 42});
            // Keys jump from 42 to 56 while ImageNumber carries on at 43, so from here on a key no
            // longer equals its ImageNumber. For example, Cape Verde has key 56 and, after the
            // decrement, ImageNumber 42.
            countries.Add(56, new Country { Name = "Cape Verde", ImageNumber = 43});
            countries.Add(57, new Country { Name = "Cayman Islands", ImageNumber = 44});
            countries.Add(58, new Country { Name = "Central African Rep.", ImageNumber = 45});
            countries.Add(59, new Country { Name = "Chad", ImageNumber = 46});
            countries.Add(60, new Country { Name = "Chile", ImageNumber = 47});
            // Written ImageNumber 49, between China and Christmas Island, belongs to Taiwan (key
            // 62), which is added further down.
            countries.Add(61, new Country { Name = "China", ImageNumber = 48});
            countries.Add(63, new Country { Name = "Christmas Island", ImageNumber = 50});
            countries.Add(64, new Country { Name = "Cocos Islands", ImageNumber = 51});
            countries.Add(65, new Country { Name = "Colombia", ImageNumber = 52});
            countries.Add(66, new Country { Name = "Comoros", ImageNumber = 53});
            countries.Add(67, new Country { Name = "Congo, Rep. of the", ImageNumber = 54});
            countries.Add(68, new Country { Name = "Congo, D.Rep. of the", ImageNumber = 55});
            countries.Add(69, new Country { Name = "Cook Islands", ImageNumber = 56});
            countries.Add(70, new Country { Name = "Costa Rica", ImageNumber = 57});
            countries.Add(71, new Country { Name = "Cote d'Ivoire", ImageNumber = 58});
            countries.Add(72, new Country { Name = "Croatia", ImageNumber = 59});
            countries.Add(73, new Country { Name = "Cuba", ImageNumber = 60});
            countries.Add(74, new Country { Name = "Cyprus", ImageNumber = 61});
            countries.Add(75, new Country { Name = "Czech Republic", ImageNumber = 62});
            countries.Add(76, new Country { Name = "Denmark", ImageNumber = 63});
            countries.Add(77, new Country { Name = "Djibouti", ImageNumber = 64});
            countries.Add(78, new Country { Name = "Dominica", ImageNumber = 65});
            countries.Add(79, new Country { Name = "Dominican Republic", ImageNumber = 66});
            countries.Add(80, new Country { Name = "East Timor", ImageNumber = 67});
            countries.Add(81, new Country { Name = "Ecuador", ImageNumber = 68});
            countries.Add(82, new Country { Name = "Egypt", ImageNumber = 69});
            countries.Add(83, new Country { Name = "El Salvador", ImageNumber = 70});
            countries.Add(84, new Country { Name = "Equatorial Guinea", ImageNumber = 71});
            countries.Add(85, new Country { Name = "Eritrea", ImageNumber = 72});
            countries.Add(86, new Country { Name = "Estonia", ImageNumber = 73});
            countries.Add(87, new Country { Name = "Ethiopia", ImageNumber = 74});
            countries.Add(88, new Country { Name = "Falkland Islands", ImageNumber = 75});
            countries.Add(89, new Country { Name = "Faroe Islands", ImageNumber = 76});
            countries.Add(90, new Country { Name = "Fiji", ImageNumber = 77});
            countries.Add(91, new Country { Name = "Finland", ImageNumber = 78});
            // Key 92 is one of the four keys that SetupCountryIndexList places first; France ends
            // with ImageNumber 78.
            countries.Add(92, new Country { Name = "France", ImageNumber = 79});
            countries.Add(93, new Country { Name = "French Guiana", ImageNumber = 80});
            countries.Add(94, new Country { Name = "French Polynesia", ImageNumber = 81});
            // Key 95 and written ImageNumber 82 are both skipped. Gabon ends with ImageNumber 82,
            // and no entry ends with 81.
            countries.Add(96, new Country { Name = "Gabon", ImageNumber = 83});
            countries.Add(97, new Country { Name = "Georgia", ImageNumber = 84});
            // Key 98 is another of the four leading keys in SetupCountryIndexList; Germany ends
            // with ImageNumber 84.
            countries.Add(98, new Country { Name = "Germany", ImageNumber = 85});
            countries.Add(99, new Country { Name = "Ghana", ImageNumber = 86});
            countries.Add(100, new Country { Name = "Gibraltar", ImageNumber = 87});
            countries.Add(101, new Country { Name = "Greece", ImageNumber = 88});
            countries.Add(102, new Country { Name = "Greenland", ImageNumber = 89});
            countries.Add(103, new Country { Name = "Grenada", ImageNumber = 90});
            countries.Add(104, new Country { Name = "Guadeloupe", ImageNumber = 91});
            countries.Add(105, new Country { Name = "Guam", ImageNumber = 92});
            countries.Add(106, new Country { Name = "Guatemala", ImageNumber = 93});
            countries.Add(107, new Country { Name = "Guernsey", ImageNumber = 94});
            countries.Add(108, new Country { Name = "Guinea", ImageNumber = 95});
            countries.Add(109, new Country { Name = "Guinea-Bissau", ImageNumber = 96});
            countries.Add(110, new Country { Name = "Guyana", ImageNumber = 97});
            countries.Add(111, new Country { Name = "Haiti", ImageNumber = 98});
            countries.Add(112, new Country { Name = "Honduras", ImageNumber = 99});
            countries.Add(113, new Country { Name = "Hong Kong", ImageNumber = 100});
            countries.Add(114, new Country { Name = "Hungary", ImageNumber = 101});
            countries.Add(115, new Country { Name = "Iceland", ImageNumber = 102});
            countries.Add(116, new Country { Name = "India", ImageNumber = 103});
            countries.Add(117, new Country { Name = "Indonesia", ImageNumber = 104});
            countries.Add(118, new Country { Name = "Iran", ImageNumber = 105});
            countries.Add(119, new Country { Name = "Iraq", ImageNumber = 106});
            countries.Add(120, new Country { Name = "Ireland", ImageNumber = 107});
            countries.Add(121, new Country { Name = "Isle of Mann", ImageNumber = 108});
            countries.Add(122, new Country { Name = "Israel", ImageNumber = 109});
            countries.Add(123, new Country { Name = "Italy", ImageNumber = 110});
            countries.Add(124, new Country { Name = "Jamaica", ImageNumber = 111});
            countries.Add(125, new Country { Name = "Japan", ImageNumber = 112});
            countries.Add(126, new Country { Name = "Jersey", ImageNumber = 113});
            countries.Add(127, new Country { Name = "Johnston Atoll", ImageNumber = 114});
            countries.Add(128, new Country { Name = "Jordan", ImageNumber = 115});
            countries.Add(129, new Country { Name = "Kazakhstan", ImageNumber = 116});
            countries.Add(130, new Country { Name = "Kenya", ImageNumber = 117});
            countries.Add(131, new Country { Name = "Kiribati", ImageNumber = 118});
            countries.Add(132, new Country { Name = "Kosovo", ImageNumber = 119});
            countries.Add(133, new Country { Name = "Kuwait", ImageNumber = 120});
            countries.Add(134, new Country { Name = "Kyrgyzstan", ImageNumber = 121});
            countries.Add(135, new Country { Name = "Laos", ImageNumber = 122});
            countries.Add(136, new Country { Name = "Latvia", ImageNumber = 123});
            countries.Add(137, new Country { Name = "Lebanon", ImageNumber = 124});
            countries.Add(138, new Country { Name = "Lesotho", ImageNumber = 125});
            countries.Add(139, new Country { Name = "Liberia", ImageNumber = 126});
            countries.Add(140, new Country { Name = "Libya", ImageNumber = 127});
            countries.Add(141, new Country { Name = "Liechtenstein", ImageNumber = 128});
            countries.Add(142, new Country { Name = "Lithuania", ImageNumber = 129});
            countries.Add(143, new Country { Name = "Luxembourg", ImageNumber = 130});
            countries.Add(144, new Country { Name = "Macau", ImageNumber = 131});
            countries.Add(145, new Country { Name = "Madagascar", ImageNumber = 132});
            countries.Add(146, new Country { Name = "Malawi", ImageNumber = 133});
            countries.Add(147, new Country { Name = "Malaysia", ImageNumber = 134});
            countries.Add(148, new Country { Name = "Maldives", ImageNumber = 135});
            countries.Add(149, new Country { Name = "Mali", ImageNumber = 136});
            countries.Add(150, new Country { Name = "Malta", ImageNumber = 137});
            countries.Add(151, new Country { Name = "Marshall Islands", ImageNumber = 138});
            countries.Add(152, new Country { Name = "Martinique", ImageNumber = 139});
            countries.Add(153, new Country { Name = "Mauritania", ImageNumber = 140});
            countries.Add(154, new Country { Name = "Mauritius", ImageNumber = 141});
            countries.Add(155, new Country { Name = "Mayotte", ImageNumber = 142});
            countries.Add(156, new Country { Name = "Mexico", ImageNumber = 143});
            countries.Add(157, new Country { Name = "Micronesia", ImageNumber = 144});
            countries.Add(158, new Country { Name = "Moldova", ImageNumber = 145});
            countries.Add(159, new Country { Name = "Monaco", ImageNumber = 146});
            countries.Add(160, new Country { Name = "Mongolia", ImageNumber = 147});
            countries.Add(161, new Country { Name = "Montenegro", ImageNumber = 148});
            countries.Add(162, new Country { Name = "Montserrat", ImageNumber = 149});
            countries.Add(163, new Country { Name = "Morocco", ImageNumber = 150});
            countries.Add(164, new Country { Name = "Mozambique", ImageNumber = 151});
            countries.Add(165, new Country { Name = "Myanmar (Burma)", ImageNumber = 152});
            countries.Add(166, new Country { Name = "Nagorno-Karabakh", ImageNumber = 153});
            countries.Add(167, new Country { Name = "Namibia", ImageNumber = 154});
            countries.Add(168, new Country { Name = "Nauru", ImageNumber = 155});
            countries.Add(169, new Country { Name = "Nepal", ImageNumber = 156});
            countries.Add(170, new Country { Name = "Netherlands Antilles", ImageNumber = 157});
            countries.Add(171, new Country { Name = "Netherlands", ImageNumber = 158});
            countries.Add(172, new Country { Name = "New Caledonia", ImageNumber = 159});
            countries.Add(173, new Country { Name = "New Zealand", ImageNumber = 160});
            countries.Add(174, new Country { Name = "Nicaragua", ImageNumber = 161});
            countries.Add(175, new Country { Name = "Niger", ImageNumber = 162});
            countries.Add(176, new Country { Name = "Nigeria", ImageNumber = 163});
            countries.Add(177, new Country { Name = "Niue", ImageNumber = 164});
            countries.Add(178, new Country { Name = "Norfolk Island", ImageNumber = 165});
            countries.Add(179, new Country { Name = "North Korea", ImageNumber = 166});
            countries.Add(180, new Country { Name = "Northern Mariana Is", ImageNumber = 167});
            countries.Add(181, new Country { Name = "Norway", ImageNumber = 168});
            countries.Add(182, new Country { Name = "Oman", ImageNumber = 169});
            countries.Add(183, new Country { Name = "Pakistan", ImageNumber = 170});
            countries.Add(184, new Country { Name = "Palau", ImageNumber = 171});
            countries.Add(185, new Country { Name = "Palestine", ImageNumber = 172});
            countries.Add(186, new Country { Name = "Panama", ImageNumber = 173});
            countries.Add(187, new Country { Name = "Papua New Guinea", ImageNumber = 174});
            countries.Add(188, new Country { Name = "Paraguay", ImageNumber = 175});
            countries.Add(189, new Country { Name = "Peru", ImageNumber = 176});
            countries.Add(190, new Country { Name = "Philippines", ImageNumber = 177});
            countries.Add(191, new Country { Name = "Pitcairn Islands", ImageNumber = 178});
            countries.Add(192, new Country { Name = "Poland", ImageNumber = 179});
            countries.Add(193, new Country { Name = "Portugal", ImageNumber = 180});
            countries.Add(194, new Country { Name = "Pridnestrovie", ImageNumber = 181});
            countries.Add(195, new Country { Name = "Puerto Rico", ImageNumber = 182});
            countries.Add(196, new Country { Name = "Qatar", ImageNumber = 183});
            countries.Add(197, new Country { Name = "Rep of Macedonia", ImageNumber = 184});
            countries.Add(198, new Country { Name = "Reunion", ImageNumber = 185});
            countries.Add(199, new Country { Name = "Romania", ImageNumber = 186});
            countries.Add(200, new Country { Name = "Ross Dependency", ImageNumber = 187});
            countries.Add(201, new Country { Name = "Russia", ImageNumber = 188});
            // Keys jump from 201 to 209 while ImageNumber keeps counting, so Rwanda ends with
            // ImageNumber 188.
            countries.Add(209, new Country { Name = "Rwanda", ImageNumber = 189});
            countries.Add(210, new Country { Name = "Saint Helena", ImageNumber = 190});
            countries.Add(211, new Country { Name = "St. Kitts & Nevis", ImageNumber = 191});
            countries.Add(212, new Country { Name = "Saint Lucia", ImageNumber = 192});
            countries.Add(213, new Country { Name = "St. Vincent & Gren.", ImageNumber = 193});
            countries.Add(214, new Country { Name = "St.Pierre & Miquelon", ImageNumber = 194});
            countries.Add(215, new Country { Name = "Samoa", ImageNumber = 195});
            countries.Add(216, new Country { Name = "San Marino", ImageNumber = 196});
            countries.Add(217, new Country { Name = "Sao Tome & Principe", ImageNumber = 197});
            countries.Add(218, new Country { Name = "Saudi Arabia", ImageNumber = 198});
            countries.Add(219, new Country { Name = "Senegal", ImageNumber = 199});
            countries.Add(220, new Country { Name = "Serbia", ImageNumber = 200});
            countries.Add(221, new Country { Name = "Seychelles", ImageNumber = 201});
            countries.Add(222, new Country { Name = "Sierra Leone", ImageNumber = 202});
            countries.Add(223, new Country { Name = "Singapore", ImageNumber = 203});
            countries.Add(224, new Country { Name = "Slovakia", ImageNumber = 204});
            countries.Add(225, new Country { Name = "Slovenia", ImageNumber = 205});
            countries.Add(226, new Country { Name = "Solomon Islands", ImageNumber = 206});
            countries.Add(227, new Country { Name = "Somalia", ImageNumber = 207});
            countries.Add(228, new Country { Name = "Somaliland", ImageNumber = 208});
            countries.Add(229, new Country { Name = "South Africa", ImageNumber = 209});
            countries.Add(230, new Country { Name = "S.Georgia & S.Sand.Is", ImageNumber = 210});
            countries.Add(231, new Country { Name = "South Korea", ImageNumber = 211});
            countries.Add(232, new Country { Name = "Spain", ImageNumber = 212});
            countries.Add(233, new Country { Name = "Sri Lanka", ImageNumber = 213});
            countries.Add(234, new Country { Name = "Sudan", ImageNumber = 214});
            countries.Add(235, new Country { Name = "Suriname", ImageNumber = 215});
            countries.Add(236, new Country { Name = "Svalbard", ImageNumber = 216});
            countries.Add(237, new Country { Name = "Swaziland", ImageNumber = 217});
            countries.Add(238, new Country { Name = "Sweden", ImageNumber = 218});
            countries.Add(239, new Country { Name = "Switzerland", ImageNumber = 219});
            countries.Add(240, new Country { Name = "Syria", ImageNumber = 220});
            // Taiwan is out of both alphabetical and key order here. Its key 62 and written
            // ImageNumber 49 fill the gaps left between China and Christmas Island. Lookups by key
            // do not depend on the order in which entries are added.
            countries.Add(62, new Country { Name = "Taiwan", ImageNumber = 49});
            countries.Add(241, new Country { Name = "Tajikistan", ImageNumber = 221});
            countries.Add(242, new Country { Name = "Tanzania", ImageNumber = 222});
            countries.Add(243, new Country { Name = "Thailand", ImageNumber = 223});
            countries.Add(244, new Country { Name = "The Gambia", ImageNumber = 224});
            countries.Add(245, new Country { Name = "Togo", ImageNumber = 225});
            countries.Add(246, new Country { Name = "Tokelau", ImageNumber = 226});
            countries.Add(247, new Country { Name = "Tonga", ImageNumber = 227});
            countries.Add(248, new Country { Name = "Trinidad & Tobago", ImageNumber = 228});
            countries.Add(249, new Country { Name = "Tristan da Cunha", ImageNumber = 229});
            countries.Add(250, new Country { Name = "Tunisia", ImageNumber = 230});
            countries.Add(251, new Country { Name = "Turkey", ImageNumber = 231});
            countries.Add(252, new Country { Name = "Turkmenistan", ImageNumber = 232});
            countries.Add(253, new Country { Name = "Turks and Caicos Is", ImageNumber = 233});
            countries.Add(254, new Country { Name = "Tuvalu", ImageNumber = 234});
            countries.Add(255, new Country { Name = "U.S. Virgin Islands", ImageNumber = 235});
            countries.Add(256, new Country { Name = "Uganda", ImageNumber = 236});
            countries.Add(257, new Country { Name = "Ukraine", ImageNumber = 237});
            countries.Add(258, new Country { Name = "United Arab Emirates", ImageNumber = 238});
            // Key 259 is the second leading key in SetupCountryIndexList; the United Kingdom ends
            // with ImageNumber 238.
            countries.Add(259, new Country { Name = "United Kingdom", ImageNumber = 239});
            // Key 264 is the first entry of every list from SetupCountryIndexList. Keys 260 to 263
            // are unused, and the U.S.A. ends with ImageNumber 239.
            countries.Add(264, new Country { Name = "U.S.A.", ImageNumber = 240});
            // Keys resume at 315 after the unused range 265 to 314, while ImageNumber simply
            // continues at 241.
            countries.Add(315, new Country { Name = "Uruguay", ImageNumber = 241});
            countries.Add(316, new Country { Name = "Uzbekistan", ImageNumber = 242});
            countries.Add(317, new Country { Name = "Vanuatu", ImageNumber = 243});
            countries.Add(318, new Country { Name = "Vatican City", ImageNumber = 244});
            countries.Add(319, new Country { Name = "Venezuela", ImageNumber = 245});
            countries.Add(320, new Country { Name = "Viet Nam", ImageNumber = 246});
            countries.Add(321, new Country { Name = "Wake Island", ImageNumber = 247});
            countries.Add(322, new Country { Name = "Wallis & Futuna", ImageNumber = 248});
            countries.Add(323, new Country { Name = "Western Sahara", ImageNumber = 249});
            countries.Add(324, new Country { Name = "Yemen", ImageNumber = 250});
            countries.Add(325, new Country { Name = "Zambia", ImageNumber = 251});
            countries.Add(326, new Country { Name = "Zimbabwe", ImageNumber = 252});
            // Key -1 lies outside the positive range used by the real entries and carries the
            // "[Country Not Set]" name. Its written ImageNumber 253 becomes 252, the highest final
            // value. SetupCountryIndexList includes -1 in its list like any other key.
            countries.Add(-1, new Country { Name = "[Country Not Set]", ImageNumber = 253});

            // Lowers every ImageNumber by one, so the final values run from 0 to 252, with 15, 32
            // and 81 unused. For example, U.S.A. goes from 240 to 239. The shift happens once per
            // dictionary, because each call builds new Country objects.
            foreach (KeyValuePair<int, Country> entry in countries)
            {
                // Only a property of each stored object changes; no key is added or removed, so
                // the enumeration stays valid while the loop runs. The line compiles only because
                // Country is a reference type: the indexer returns the stored object, not a copy.
                countries[entry.Key].ImageNumber--;
            }

            // Ownership passes to the caller, who may add, remove or change entries; later calls
            // are unaffected, since they build their own dictionary.
            return countries;
        }
    }
}
