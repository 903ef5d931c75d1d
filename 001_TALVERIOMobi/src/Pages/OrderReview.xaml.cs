/*
 * Read-only review page for one consignment. The constructor stores the ConsignDto and derives
 * DataModel from it through ConsignDtoHelper. SetBizType then fills display strings from the dto's
 * carrier, customs, bill, cost and business sections before the page binds to itself. Each
 * property setter skips an assignment equal to the current value and otherwise raises a change
 * notification under the property's own name. Every section is optional: a missing section leaves
 * its strings null, and a null dto leaves all of them null.
 */
using TALVERIO.Mobi;
using TALVERIO.Mobi.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRARERIO.TALVERIO.Consign.WebApi.Dtos;

namespace TALVERIO.Mobi.Pages
{
    public partial class OrderReview : ContentPage
    {
        /// <summary>
        /// The raw consignment passed to the constructor; DataModel and the strings below are
        /// derived from it once and are not recomputed when this property is reassigned.
        /// </summary>
        ConsignDto _data;
        public ConsignDto Data
        {
            get { return _data; }
            set
            {
                if (_data == value)
                {
                    return;
                }
                _data = value;
                OnPropertyChanged("Data");
            }
        }
        ConsignModelDto _dataModel;
        public ConsignModelDto DataModel
        {
            get { return _dataModel; }
            set
            {
                if (_dataModel == value)
                {
                    return;
                }
                _dataModel = value;
                OnPropertyChanged("DataModel");
            }
        }
        string _bizType;
        public string BizType
        {
            get { return _bizType; }
            set
            {
                // Reference equality or ordinal equality counts as unchanged, so reassigning the
                // same text raises no notification, while going from null to an empty string still
                // counts as a change.
                if (_bizType == value || String.Equals(_bizType, value, StringComparison.Ordinal))
                {
                    return;
                }
                _bizType = value;
                OnPropertyChanged("BizType");
            }
        }
        string _vesselVoyage;
        public string VesselVoyage
        {
            get { return _vesselVoyage; }
            set
            {
                if (_vesselVoyage == value || String.Equals(_vesselVoyage, value, StringComparison.Ordinal))
                {
                    return;
                }
                _vesselVoyage = value;
                OnPropertyChanged("VesselVoyage");
            }
        }
        string _etd;
        public string ETD
        {
            get { return _etd; }
            set
            {
                if (_etd == value || String.Equals(_etd, value, StringComparison.Ordinal))
                {
                    return;
                }
                _etd = value;
                OnPropertyChanged("ETD");
            }
        }
        string _cls;
        public string CLS
        {
            get { return _cls; }
            set
            {
                if (_cls == value || String.Equals(_cls, value, StringComparison.Ordinal))
                {
                    return;
                }
                _cls = value;
                OnPropertyChanged("CLS");
            }
        }
        string _factoryDes;
        public string FactoryDes
        {
            get { return _factoryDes; }
            set
            {
                if (_factoryDes == value || String.Equals(_factoryDes, value, StringComparison.Ordinal))
                {
                    return;
                }
                _factoryDes = value;
                OnPropertyChanged("FactoryDes");
            }
        }
        string _consignCustoms;
        public string ConsignCustoms
        {
            get { return _consignCustoms; }
            set
            {
                if (_consignCustoms == value || String.Equals(_consignCustoms, value, StringComparison.Ordinal))
                {
                    return;
                }
                _consignCustoms = value;
                OnPropertyChanged("ConsignCustoms");
            }
        }

        string _blType;
        public string BLType
        {
            get { return _blType; }
            set
            {
                if (_blType == value || String.Equals(_blType, value, StringComparison.Ordinal))
                {
                    return;
                }
                _blType = value;
                OnPropertyChanged("BLType");
            }
        }

        string _ys;
        public string YS
        {
            get { return _ys; }
            set
            {
                if (_ys == value || String.Equals(_ys, value, StringComparison.Ordinal))
                {
                    return;
                }
                _ys = value;
                OnPropertyChanged("YS");
            }
        }
        string _yf;
        public string YF
        {
            get { return _yf; }
            set
            {
                if (_yf == value || String.Equals(_yf, value, StringComparison.Ordinal))
                {
                    return;
                }
                _yf = value;
                OnPropertyChanged("YF");
            }
        }
        string _profiteDesc;
        public string ProFiteDesc
        {
            get { return _profiteDesc; }
            set
            {
                if (_profiteDesc == value || String.Equals(_profiteDesc, value, StringComparison.Ordinal))
                {
                    return;
                }
                _profiteDesc = value;
                OnPropertyChanged("ProFiteDesc");
            }
        }

        /// <summary>
        /// Built from the dto's business section by a separate helper; stays null when that section
        /// is missing.
        /// </summary>
        ConsignModelDto _dataModel2;
        public ConsignModelDto DataModel2
        {
            get { return _dataModel2; }
            set
            {
                if (_dataModel2 == value)
                {
                    return;
                }
                _dataModel2 = value;
                OnPropertyChanged("DataModel2");
            }
        }

        public OrderReview(ConsignDto dto)
        {
            InitializeComponent();
            // Data is assigned before DataModel because the helper call reads the property.
            Data = dto;
            DataModel = ConsignDtoHelper.ToDetailData(Data);
            SetBizType(dto);
            // Set last so the bindings first evaluate against the fully populated properties.
            BindingContext = this;
        }

        private void SetBizType(ConsignDto dto)
        {

            // Collects one label per set flag, in the fixed order IsOcean, IsCustoms, IsTruck.
            List<string> bizs = new List<string>();

            if (dto != null)
            {
                if (dto.ConsignCarrier != null)
                {
                    if (dto.ConsignCarrier.IsOcean == true)
                    {
                        bizs.Add("海运");
                    }
                    // IsCustoms is compared as a number, and any value above zero counts as set,
                    // while the other two flags must compare equal to true, so a null flag adds
                    // nothing.
                    if (dto.ConsignCarrier.IsCustoms > 0)
                    {
                        bizs.Add("报关");
                    }
                    if (dto.ConsignCarrier.IsTruck == true)
                    {
                        bizs.Add("拖车");
                    }
                }

                // Runs even without a carrier, in which case the empty list joins to an empty
                // string; for example IsOcean true, IsCustoms 2 and IsTruck false give the first
                // two labels joined as first+second.
                BizType = String.Join("+", bizs);

                if (dto.ConsignCarrier != null && dto.ConsignCarrier.Schedule != null)
                {
                    // The field starts null and C# treats a null operand as empty in
                    // concatenation, so vessel V1 and voyage 23 yield V1/23 after three
                    // notifications; a null vessel gives /23.
                    VesselVoyage += dto.ConsignCarrier.Schedule.Vessel;
                    VesselVoyage += "/";
                    VesselVoyage += (dto.ConsignCarrier.Schedule.Voyage);
                    // ETD and CLS text come from helper lookups on the whole carrier and are set
                    // only when a schedule exists.
                    ETD = ConsignDtoHelper.GetScheduleInfoForEtd(dto.ConsignCarrier);
                    CLS = ConsignDtoHelper.GetScheduleInfoForCls(dto.ConsignCarrier);
                }
                // Only the first factory is shown; later factories are ignored.
                if (dto.ConsignCustoms != null && dto.ConsignCustoms.Factories != null && dto.ConsignCustoms.Factories.FirstOrDefault() != null)
                {
                    var first = dto.ConsignCustoms.Factories.FirstOrDefault();
                    // Joins the Chinese name, the contact name and the phone with slashes; a null
                    // part concatenates as empty, so a null phone gives name/contact/.
                    FactoryDes = first.FactoryNameCn 
                        + "/" + first.ContactsName
                        + "/" + first.ContactsTel;
                }

                if (dto.ConsignBookingBL != null && dto.ConsignBookingBL.BillType != null)
                {
                    // The bill type is converted to an int and passed to the helper to obtain its
                    // description text.
                    var v = Convert.ToInt32(dto.ConsignBookingBL.BillType);
                    BLType = ConsignDtoHelper.GetEnumDescription(v);
                }
                if (dto.ConsignCosts != null)
                {
                    // All three values come from the same cost collection: YS from GetPaymentFees,
                    // YF from GetReceiveFees and ProFiteDesc from GetProFits.
                    YS = ConsignDtoHelper.GetPaymentFees(dto.ConsignCosts);
                    YF = ConsignDtoHelper.GetReceiveFees(dto.ConsignCosts);
                    ProFiteDesc = ConsignDtoHelper.GetProFits(dto.ConsignCosts);
                }
                if (dto.ConsignBussiness != null) 
                {
                    DataModel2 = ConsignBussinessDtoHelper.ToDetailData(dto.ConsignBussiness);
                }
            }
        }
    }
}
