/*
 * Shows a title-less dialog with the name and factor number of Params.SelectedTable.
 * Params.SelectedTable must be set before the dialog is shown, because both values are read when
 * the view is created. The cancel button dismisses the dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;

namespace SelveTor
{
    /// <summary>
    /// صفحه اطلاعات فاکتور میز
    /// </summary>
    public class TableFactorInfoModal : DialogFragment
    {
        EditText txtFactorNumber = null;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.TableFactorInfoModal, container, false);

            TextView txtTableName = view.FindViewById<TextView>(Resource.Id.TVTitle2);
            txtFactorNumber = view.FindViewById<EditText>(Resource.Id.txtFactorNumber);            

            //fill inputs
            txtTableName.Text = Params.SelectedTable.Name;            
            // Values are assigned once into the views, so later changes to Params.SelectedTable do
            // not update an open dialog.
            txtFactorNumber.Text = Params.SelectedTable.FactorNumber;

            //define buttons
            Button btnUpdateFactor = view.FindViewById<Button>(Resource.Id.btnUpdateFactor);
            Button btnBackFactor = view.FindViewById<Button>(Resource.Id.btnBackFactor);
            Button btnPayAmount = view.FindViewById<Button>(Resource.Id.btnPayAmount);
            Button btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);

            //define button click events
            btnUpdateFactor.Click += btnUpdateFactor_Click;
            btnBackFactor.Click += btnBackFactor_Click;
            btnPayAmount.Click += btnPayAmount_Click;
            btnCancel.Click += btnCancel_Click;

            // The font is loaded from the app's assets each time the view is created, and it is
            // applied only to the factor-number field.
            Android.Graphics.Typeface face = Android.Graphics.Typeface.CreateFromAsset(Application.Context.Assets, "Fonts/BYekan.ttf");
            txtFactorNumber.SetTypeface(face, Android.Graphics.TypefaceStyle.Normal);
            return view;
        }

        private void btnUpdateFactor_Click(object sender, System.EventArgs e)
        {
        }

        private void btnBackFactor_Click(object sender, System.EventArgs e)
        {
            
        }

        private void btnPayAmount_Click(object sender, System.EventArgs e)
        {
            
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {            
            // Dismiss closes the dialog and removes it from the fragment manager.
            Dismiss();
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);//در واقع اینجا تعیین میکنیم که دیگه به عنوان نداشته باشه
            // The base call comes after RequestFeature because features must be requested before
            // the dialog content is set.
            base.OnActivityCreated(savedInstanceState);
        }
        
    }
}
