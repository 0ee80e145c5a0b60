/*
 * Holds a language change order with a first and a second language picked from a shared full list.
 * Setting the full list seeds two pick lists. Choosing one language rebuilds the other language's
 * pick list without it and with an extra entry whose code is Language.Empty, and the second list
 * is always stripped of large-size languages. The chosen pair becomes the FirstLanguage and
 * SecondLanguage parameters of the ChangeLanguage operation. The order is valid only when both
 * languages are set and the second is not large-size.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class OrderLanguage : ObservableObject, IOrderable
    {
        private ObservableCollection<Node> nodes;
        private ObservableCollection<Language> fullAvailableLanguages;
        private ObservableCollection<Language> availableLanguages;
        private ObservableCollection<Language> availableLanguages2;
        private Language language1;
        private Language language2;
        private Language defaultLanguage;

        public string JobId { get; set; }

        public Operation Operation
        {
            get { return Operation.ChangeLanguage; }
        }

        /// <summary>
        /// When a large-size first language is paired with a normal-size second one, the second
        /// code is sent as Language.Empty instead of its own code. Every other pair sends both
        /// codes as chosen.
        /// </summary>
        public List<KeyValuePair<OperationParameter, string>> OperationParameters
        {
            get
            {
                if (Language1.IsLargeSize && Language2.IsNormalSize)
                {
                    return KeyValuePairs(Language1.Code, Language.Empty);
                }

                return KeyValuePairs(Language1.Code, Language2.Code);
            }

        }

        private static List<KeyValuePair<OperationParameter, string>> KeyValuePairs(string languageCode1, string languageCode2)
        {
            return new List<KeyValuePair<OperationParameter, string>>
                       {
                           new KeyValuePair<OperationParameter, string>(OperationParameter.FirstLanguage, languageCode1),
                           new KeyValuePair<OperationParameter, string>(OperationParameter.SecondLanguage, languageCode2)
                       };
        }

        public ObservableCollection<Node> Nodes
        {
            get
            {
                return nodes;
            }

            set
            {
                if (nodes == value)
                {
                    return;
                }

                nodes = value;
                RaisePropertyChanged(() => Nodes);
            }
        }

        /// <summary>
        /// Both pick lists are copied from the new full list, so later changes to them do not alter
        /// it. AvailableLanguages2 loses its large-size entries in its own setter.
        /// </summary>
        public ObservableCollection<Language> FullAvailableLanguages
        {
            get
            {
                return fullAvailableLanguages;
            }

            set
            {
                if (fullAvailableLanguages == value)
                {
                    return;
                }

                fullAvailableLanguages = value;
                
                AvailableLanguages = new ObservableCollection<Language>(
                    fullAvailableLanguages
                    );

                AvailableLanguages2 = new ObservableCollection<Language>(
                    fullAvailableLanguages
                    );

                RaisePropertyChanged(() => FullAvailableLanguages);
            }
        }

        public ObservableCollection<Language> AvailableLanguages
        {
            get
            {
                return availableLanguages;
            }

            set
            {
                if (availableLanguages == value)
                {
                    return;
                }

                availableLanguages = value;
                RaisePropertyChanged(() => AvailableLanguages);
            }
        }

        public ObservableCollection<Language> AvailableLanguages2
        {
            get
            {
                return availableLanguages2;
            }

            set
            {
                if (availableLanguages2 == value)
                {
                    return;
                }

                // Whatever is assigned is filtered here, so large-size languages, including ones
                // in lists built by Language1, never reach the second pick list. The stored
                // collection is a new instance, not the one passed in.
                availableLanguages2 = new ObservableCollection<Language>(value.Where(i => !i.IsLargeSize));
                RaisePropertyChanged(() => AvailableLanguages2);
            }
        }

        public Language DefaultLanguage
        {
            get { return defaultLanguage; }
            set
            {
                if (Equals(defaultLanguage, value))
                {
                    return;
                }

                defaultLanguage = value;
                RaisePropertyChanged(() => DefaultLanguage);
            }
        }

        public Language Language1
        {
            get { return language1; }
            set
            {
                // object.Equals accepts null on either side and defers to Language's own Equals,
                // so choosing an equal language again raises nothing and leaves the pick lists
                // alone.
                if (Equals(language1, value))
                {
                    return;
                }

                language1 = value;

                // The second pick list offers every full-list language except the new first one,
                // plus an empty-code entry. Passing through the AvailableLanguages2 setter then
                // removes large-size languages. With value null, nothing is excluded.
                AvailableLanguages2 = new ObservableCollection<Language>(FullAvailableLanguages
                                                                          .Where(i => !Equals(i, value))
                                                                          .Concat(new List<Language> { new Language { Code = Language.Empty } }));

                RaisePropertyChanged(() => Language1);
            }
        }

        public Language Language2
        {
            get { return language2; }
            set
            {
                if (Equals(language2, value))
                {
                    return;
                }

                language2 = value;

                // Mirrors Language1 for the first pick list, but without a size filter, so
                // large-size languages stay choosable as the first language.
                AvailableLanguages = new ObservableCollection<Language>(FullAvailableLanguages
                                                                         .Where(i => !Equals(i, value))
                                                                         .Concat(new List<Language> { new Language { Code = Language.Empty } }));

                RaisePropertyChanged(() => Language2);
            }
        }

        public bool IsValid()
        {
            // A large-size second language makes a filled order invalid, even though the second
            // pick list normally hides such languages.
            return IsFilled() && !Language2.IsLargeSize;
        }

        public bool IsFilled()
        {
            return Language1 != null && Language2 != null;
        }

        /// <summary>
        /// Nulling the languages runs their setters, which rebuild both pick lists from the full
        /// list. The lists are emptied only afterwards, so this order of steps leaves them empty.
        /// </summary>
        public void Clear()
        {
            JobId = null;
            Language1 = null;
            Language2 = null;

            if (AvailableLanguages != null)
            {
                AvailableLanguages.Clear();
            }

            if (AvailableLanguages2 != null)
            {
                AvailableLanguages2.Clear();
            }

            if (Nodes != null)
            {
                Nodes.Clear();
            }
        }
    }
}
