/*
 * Keeps every CultureManager in a static list, so that setting ApplicationUICulture reloads the
 * localized resources of each managed control and, recursively, of its children, taken from its
 * type's resources in the new culture. A manager joins the list when it is built and leaves it
 * when it is disposed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Zenrilin.Library.Extensions
{
    /// <summary>
    /// Applies the UI culture to the managed form: setting ApplicationUICulture re-applies the
    /// resources of every managed form.
    /// </summary>
    public class CultureManager : Component
    {
        static readonly List<CultureManager> managers = new List<CultureManager>();

        public CultureManager(IContainer container)
        {
            // Joining the container makes the form dispose this manager together with its other
            // components.
            container.Add(this);
            lock (managers)
                managers.Add(this);
        }

        public Control ManagedControl { get; set; }

        public bool PreserveFormLocation { get; set; }

        public static CultureInfo ApplicationUICulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
            set
            {
                Thread.CurrentThread.CurrentUICulture = value;
                // The default culture also covers threads started later.
                CultureInfo.DefaultThreadCurrentUICulture = value;
                // The lock guards the static list against managers being added or disposed on
                // other threads while it is walked.
                lock (managers)
                    managers.ForEach(o => o.ApplyResources());
            }
        }

        private void ApplyResources()
        {
            var control = ManagedControl;
            if (control == null || control.IsDisposed)
                return;
            if (control.InvokeRequired)
            {
                // Loading resources touches the controls, so the work is re-run on the control's
                // own thread and this call returns at once.
                control.BeginInvoke(new MethodInvoker(ApplyResources));
                return;
            }

            var location = control.Location;
            // Reads the resources compiled for the control's type in the current UI culture,
            // including texts, sizes and locations.
            var resources = new ComponentResourceManager(control.GetType());
            control.SuspendLayout();
            // "$this" is the name under which the form's own entries are stored in its resources.
            ApplyResources(resources, control, "$this");
            if (PreserveFormLocation)
                control.Location = location;
            control.ResumeLayout();
        }

        private static void ApplyResources(ComponentResourceManager resources, Control control, string name)
        {
            // A control keeps the visibility the program gave it (the resources hold the
            // designer's, e.g. a button shown only in training).
            var visible = control.Visible;
            resources.ApplyResources(control, name);
            // Only names that have a stored Visible entry are reset; the others keep whatever
            // ApplyResources left.
            if (resources.GetObject(name + ".Visible") != null)
                control.Visible = visible;
            foreach (Control child in control.Controls)
            {
                // Children are looked up by their Name, so a child created at run time with no
                // entries stays as it is.
                ApplyResources(resources, child, child.Name);
            }
        }

        protected override void Dispose(bool disposing)
        {
            lock (managers)
                managers.Remove(this);
            base.Dispose(disposing);
        }
    }
}
