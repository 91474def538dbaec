/*
 * Asks for a single number in one of two modes. In PeopleCount mode it edits the number of people
 * for the selected hall and table and writes it to Params.NumberPepole. In ItemQuantity mode it
 * edits a product quantity and reports it, with the product id, through
 * IOnQuantityEnteredListener. The constructor takes the activity, the mode and the product source.
 * OnCreateView sets input limits by mode and then raises the keyboard after a delay.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;
using SelveTor.Classes.DataItems;
using System;
using System.Collections.Generic;

namespace SelveTor
{
    [Obsolete]
    public class PepoleCountModal : DialogFragment
    {
        /// <summary>
        /// Receives the entered quantity as trimmed text passed through
        /// PublicFuncs.MakeEnglishNumbers, and the product id as a string.
        /// </summary>
        public interface IOnQuantityEnteredListener
        {
            void OnQuantityEntered(string quantity, string productId);
        }

        public enum ModalType
        {
            PeopleCount = 0,
            ItemQuantity = 1
        }

        private ModalType _modalType;
        private IOnQuantityEnteredListener _listener;
        private Android.App.Activity _activity;

        EditText txtCount = null;
        /// <summary>
        /// In ItemQuantity mode at least one of the two items must be set. Where both are checked,
        /// _productItem is preferred for name, count and id, but the unit type test prefers
        /// _productItems.
        /// </summary>
        FactorProductItems _productItem = null;
        ProductItems _productItems = null;

        public PepoleCountModal(Android.App.Activity activity, PepoleCountModal.ModalType modalType, FactorProductItems productItem = null, ProductItems productItems = null, PepoleCountModal.IOnQuantityEnteredListener listener = null)
        {
            _modalType = modalType;
            _productItem = productItem;
            _listener = listener;
            _productItems = productItems;
            _activity = activity;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.Modal_CountCalc, container, false);
            Button btnCancel = view.FindViewById<Button>(Resource.Id.Modal_Pepole_btnCancel);
            btnCancel.Click += btnCancel_Click;
            Button btnOk = view.FindViewById<Button>(Resource.Id.Modal_Pepole_btnOk);
            btnOk.Click += btnOk_Click;
            TextView lblBoothName = view.FindViewById<TextView>(Resource.Id.Modal_Pepole_lblBoothName);
            TextView lblNumber = view.FindViewById<TextView>(Resource.Id.Modal_Pepole_lblNumber);
            txtCount = view.FindViewById<EditText>(Resource.Id.Modal_Pepole_EdtBox);

            List<ControlsForFont> controlList = new List<ControlsForFont>();
            controlList.Add(new ControlsForFont { Control = btnCancel, FontName = 1, FontStyle = 0 });
            controlList.Add(new ControlsForFont { Control = btnOk, FontName = 1, FontStyle = 0 });
            controlList.Add(new ControlsForFont { Control = lblBoothName, FontName = 0, FontStyle = 0 });
            controlList.Add(new ControlsForFont { Control = lblNumber, FontName = 1, FontStyle = 0 });
            controlList.Add(new ControlsForFont { Control = txtCount, FontName = 0, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(controlList);

            // ClassNumber brings up a numeric keyboard; the key listeners below limit the accepted
            // characters further.
            txtCount.InputType = InputTypes.ClassNumber;
            if (_modalType == ModalType.PeopleCount)
            {
                // People count accepts digits only, up to 9 characters; quantities below are
                // capped at 7.
                txtCount.KeyListener = DigitsKeyListener.GetInstance("0123456789");
                txtCount.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(9) });

                lblNumber.Text = "تعداد نفرات";
                // The label is filled only when a hall is selected, and then Params.SelectedTable
                // must be set too.
                if (Params.SelectedHall != null)
                    lblBoothName.Text = Params.SelectedHall.Name + " - " + Params.SelectedTable.Name;

                // A stored "0" shows an empty box. Any other value is preselected, so typing
                // replaces it.
                if (Params.NumberPepole != "0")
                {
                    txtCount.Text = Params.NumberPepole;
                    txtCount.SelectAll();
                }
                else
                    txtCount.Text = "";
            }
            else
            {
                txtCount.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(7) });

                string strProductName = _productItem == null ? _productItems.ProductName.ToString() : _productItem.ProductName.ToString();
                // FactorProductItems supplies Count, while ProductItems supplies SelectedCount.
                string strCount = _productItem == null ? _productItems.SelectedCount.ToString() : _productItem.Count.ToString();
                lblNumber.Text = "مقدار";
                lblBoothName.Text = "نام کالا: " + strProductName;
                txtCount.Text = strCount;

                // UnitType 1 adds the decimal point to the allowed characters, so 2.5 is accepted;
                // other unit types allow whole numbers only.
                if ((_productItems == null ? _productItem.UnitType == 1 : _productItems.UnitType == 1))
                {
                    txtCount.KeyListener = DigitsKeyListener.GetInstance("0123456789.");
                    txtCount.InputType = InputTypes.NumberFlagDecimal;
                }
                else
                    txtCount.KeyListener = DigitsKeyListener.GetInstance("0123456789");
            }

            ShowSoftKeyboard(_activity, view);

            return view;
        }

        /// <summary>
        /// Focuses and selects the field, then waits 300 ms on a Handler bound to the UI thread
        /// before asking the InputMethodManager to show the keyboard, which gives the dialog time
        /// to appear.
        /// </summary>
        public void ShowSoftKeyboard(Android.App.Activity activity, View view)
        {
            txtCount.RequestFocus();
            txtCount.SelectAll();
            view.RequestFocus();
            new Handler().PostDelayed(() =>
            {
                var imm = (Android.Views.InputMethods.InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                imm.ShowSoftInput(view, Android.Views.InputMethods.ShowFlags.Forced);

                imm.ToggleSoftInput(Android.Views.InputMethods.ShowFlags.Forced, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
            }, 300);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // RequestFeature must be called before the dialog's content is set, so it runs before
            // base.OnActivityCreated.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // An empty field is taken as 0. In PeopleCount mode the raw text is stored as is. In
            // ItemQuantity mode it is trimmed and converted first, and the listener is optional.
            // The dialog closes in both cases.
            if (string.IsNullOrEmpty(txtCount.Text))
                txtCount.Text = "0";

            if (_modalType == ModalType.PeopleCount)
            {
                Params.NumberPepole = txtCount.Text;
            }
            else
            {
                string strItemId = _productItem == null ? _productItems.Id.ToString() : _productItem.ProductId.ToString();
                _listener?.OnQuantityEntered(PublicFuncs.MakeEnglishNumbers(txtCount.Text.Trim()), strItemId);
            }
            Dismiss();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }
    }
}
