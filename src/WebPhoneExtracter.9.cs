/*
 * Nested helper classes that hold state for single calls. TabWork keeps a work object and a tab
 * index, and Run forwards them to DoWork. RowFilter keeps a grid row index, and PhoneFilter keeps
 * a phone string; each exposes predicates that test filter text against that value.
 */
using System;
using System.Windows.Forms;

namespace BelmeRix
{
    public partial class WebPhoneExtracter : Form
    {

        private sealed class TabWork
        {
            public WebPhoneExtracter.C0AA1 work;

            public int tab;

            public TabWork()
            {
            }

            public void Run()
            {
                // Fields work and tab must both be set before Run, since crawler, uriList and the
                // flag are all read from work.
                this.work.ym.DoWork(this.work.uriList, this.work.isSearchEngineEmailCrawling, this.work.ym.crawler, this.tab);
            }
        }

        private sealed class RowFilter
        {
            public int n;
            public WebPhoneExtracter form;

            public RowFilter()
            {
            }

            public bool StartsWithFilter(string f)
            {
                // Only the cell text is lowercased, so f must already be lowercase. For example,
                // cell "Abc" matches f "ab" but not "Ab".
                return this.form.dataGridView1.Rows[this.n].Cells[0].Value.ToString().ToLower().StartsWith(f);
            }

            public bool EndsWithFilter(string f)
            {
                return this.form.dataGridView1.Rows[this.n].Cells[0].Value.ToString().ToLower().EndsWith(f);
            }

            public bool ContainsFilter(string f)
            {
                return this.form.dataGridView1.Rows[this.n].Cells[0].Value.ToString().ToLower().Contains(f);
            }
        }

        private sealed class PhoneFilter
        {
            public string phone;

            public PhoneFilter()
            {
            }

            public bool ContainsFilter(string f)
            {
                // As in RowFilter, only phone is lowercased and f is compared as given.
                return this.phone.ToLower().Contains(f);
            }
        }
    }
}
