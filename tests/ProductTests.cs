/*
 * End-to-end tests for the product class, product, stock-in and stock-loss pages. They use the
 * same Browser and Db flow as the member tests. AddClass and AddProduct create rows through the
 * pages and read their ids back by unique name. Products built on those classes then feed the
 * list, edit and stock tests. Stock changes are checked twice: in the product's Amount, and in
 * ProductHistory rows, where State 0 marks a stock-in and State 1 a loss.
 */
using System.Linq;
using Xunit;

namespace FenveVex.Tests
{
    public class ProductTests
    {
        private static int AddClass(Browser b, string name)
        {
            Assert.True(b.Get("addproductclass.aspx").Click("TxtBut", "TxtCName", name).Alerted("添加成功。"));
            return Db.Int("SELECT CID FROM ProductClass WHERE ClassName=@p0", name);
        }

        private static int AddProduct(Browser b, int cid, string name)
        {
            // The product page's success alert ends in "!", unlike the class page's "。", so each
            // helper checks its own text.
            Assert.True(b.Get("addproducts.aspx").Click("TxtBut", "TxtProductName", name, "ddlCID", cid.ToString(), "TxtUnit", "个").Alerted("添加成功!"));
            return Db.Int("SELECT PID FROM Products WHERE ProductName=@p0", name);
        }

        [Fact]
        public void AddProductClassSavesIt()
        {
            string name = Db.Unique("类");
            AddClass(Browser.SignedIn(), name);
            Assert.Equal(1, Db.Int("SELECT COUNT(*) FROM ProductClass WHERE ClassName=@p0", name));
        }

        [Fact]
        public void ClassListPagesLinksAndDeletes()
        {
            Browser b = Browser.SignedIn();
            int cid = 0;
            // Eleven classes guarantee at least two pages of ten in the class list.
            for (int i = 0; i < 11; i++)
            {
                cid = AddClass(b, Db.Unique("分页类"));
            }
            b.Get("ManageProCla.aspx");
            Assert.Equal(10, b.Rows.Length);
            Assert.Contains("EditProductClass.aspx?ID=", b.Rows[0]);
            string[] second = b.PostBack("anp", "2").Rows;
            Assert.NotEmpty(second);
            // Rows on page 2 must not reappear on page 1.
            Assert.Empty(second.Intersect(b.Get("ManageProCla.aspx").Rows));

            string name = Db.Unique("删除类");
            cid = AddClass(b, name);
            // (count+9)/10 is the last page number: with 23 classes it gives 32/10 = 3. The test
            // expects the just-added class to be on that page.
            b.Get("ManageProCla.aspx").PostBack("anp", "" + (Db.Int("SELECT COUNT(*) FROM ProductClass") + 9) / 10);
            Assert.Contains("confirm(", b.Row(name));
            // The delete link is picked from the row holding the new name, since each row has an
            // lbkDelete link with an empty argument.
            b.PostBack("lbkDelete", "", name);
            Assert.Equal(0, Db.Int("SELECT COUNT(*) FROM ProductClass WHERE CID=@p0", cid));
        }

        [Fact]
        public void EditProductClassShowsAndSavesTheName()
        {
            Browser b = Browser.SignedIn();
            string name = Db.Unique("旧类");
            int cid = AddClass(b, name);
            Assert.Equal(name, b.Get("EditProductClass.aspx?ID=" + cid).Value("txtClassName"));
            string renamed = Db.Unique("新类");
            b.Click("Button1", "txtClassName", renamed);
            Assert.Contains("location.href='ManageProCla.aspx'", b.Html);
            Assert.Equal(renamed, Db.Scalar("SELECT ClassName FROM ProductClass WHERE CID=@p0", cid));
        }

        [Fact]
        public void AddProductNeedsAClassAndKeepsTheUser()
        {
            Browser b = Browser.SignedIn();
            string name = Db.Unique("物品");
            // Option "0" in ddlCID stands for no class chosen; it must be rejected, and the count
            // check confirms nothing was saved.
            Assert.True(b.Get("addproducts.aspx").Click("TxtBut", "TxtProductName", name, "ddlCID", "0").Alerted("请选择物品类别！"));
            Assert.Equal(0, Db.Int("SELECT COUNT(*) FROM Products WHERE ProductName=@p0", name));
            int pid = AddProduct(b, AddClass(b, Db.Unique("类")), name);
            // AddUser takes the signed-in account's name, admin here.
            Assert.Equal("admin", Db.Scalar("SELECT AddUser FROM Products WHERE PID=@p0", pid));
        }

        [Fact]
        public void ProductListFiltersOrdersAndLinks()
        {
            Browser b = Browser.SignedIn();
            string className = Db.Unique("列表类");
            int cid = AddClass(b, className);
            string name = Db.Unique("列表物品");
            int first = AddProduct(b, cid, name + "甲");
            int second = AddProduct(b, cid, name + "乙");

            // Searching by the exact name gives one row, carrying the class name, the edit link
            // and both script links with the product's id.
            string[] rows = b.Get("ManageProducts.aspx").Click("btnSearch", "txtProductName", name + "甲").Rows;
            Assert.Single(rows);
            Assert.Contains(className, rows[0]);
            Assert.Contains("EditProducts.aspx?ID=" + first, rows[0]);
            Assert.Contains("javascript:AddConsume(" + first + ")", rows[0]);
            Assert.Contains("javascript:ChangeGifts(" + first + ")", rows[0]);

            // Filtering by class lists the product added first at the top; ticking CheckBox1
            // reverses that, putting 乙 first.
            rows = b.Get("ManageProducts.aspx").Click("btnSearch", "txtCID", cid.ToString()).Rows;
            Assert.Equal(2, rows.Length);
            Assert.Contains(name + "甲", rows[0]);
            rows = b.Get("ManageProducts.aspx").Click("btnSearch", "txtCID", cid.ToString(), "CheckBox1", "on").Rows;
            Assert.Contains(name + "乙", rows[0]);
            Assert.Contains("GetProducts.aspx?ID=", b.Html);
        }

        [Fact]
        public void EditProductSavesAndGoesBack()
        {
            Browser b = Browser.SignedIn();
            int cid = AddClass(b, Db.Unique("类"));
            int other = AddClass(b, Db.Unique("类"));
            int pid = AddProduct(b, cid, Db.Unique("物品"));
            Assert.Equal("个", b.Get("EditProducts.aspx?ID=" + pid).Value("TxtUnit"));
            b.Click("TxtBut", "TxtUnit", "箱", "ddlCID", other.ToString());
            Assert.Contains("location.href='ManageProducts.aspx'", b.Html);
            Assert.Equal("箱", Db.Scalar("SELECT Unit FROM Products WHERE PID=@p0", pid));
            Assert.Equal(other, Db.Int("SELECT CID FROM Products WHERE PID=@p0", pid));
        }

        [Fact]
        public void StockInAndLoss()
        {
            Browser b = Browser.SignedIn();
            int pid = AddProduct(b, AddClass(b, Db.Unique("类")), Db.Unique("库存"));
            // A successful stock-in closes the dialog by script. It sets Amount to 5 and writes a
            // State 0 history row of 5.
            b.Get("GetProducts.aspx?ID=" + pid).Click("btnAdd", "txtAmount", "5", "txtRemark", "入库");
            Assert.Contains("closeDialog(", b.Html);
            Assert.Equal(5, Db.Int("SELECT Amount FROM Products WHERE PID=@p0", pid));
            Assert.Equal(5, Db.Int("SELECT Amount FROM ProductHistory WHERE PID=@p0 AND State=0", pid));

            // Zero is rejected, and so is a loss of 5 against the 5 in stock; neither attempt
            // writes a State 1 row.
            Assert.True(b.Get("loseproducts.aspx?ID=" + pid).Click("btnAdd", "txtAmount", "0").Alerted("数量必须大于零，请重新填写。"));
            Assert.True(b.Get("loseproducts.aspx?ID=" + pid).Click("btnAdd", "txtAmount", "5").Alerted("库存的物品不足，请重新填写。"));
            Assert.Equal(0, Db.Int("SELECT COUNT(*) FROM ProductHistory WHERE PID=@p0 AND State=1", pid));
            b.Get("loseproducts.aspx?ID=" + pid).Click("btnAdd", "txtAmount", "4", "txtRemark", "损坏");
            Assert.Contains("closeDialog(", b.Html);
            // The loss of 4 leaves 5 - 4 = 1 in stock.
            Assert.Equal(1, Db.Int("SELECT Amount FROM Products WHERE PID=@p0", pid));
            Assert.Equal(4, Db.Int("SELECT Amount FROM ProductHistory WHERE PID=@p0 AND State=1", pid));
        }

        [Fact]
        public void StockInLogFiltersByProductAndUserAndPages()
        {
            Browser b = Browser.SignedIn();
            int pid = AddProduct(b, AddClass(b, Db.Unique("类")), Db.Unique("日志"));
            // Stock-ins of 1 to 11 units give eleven log rows, one more than a page.
            for (int i = 1; i <= 11; i++)
            {
                b.Get("GetProducts.aspx?ID=" + pid).Click("btnAdd", "txtAmount", i.ToString(), "txtRemark", "第" + i + "次");
            }
            b.Get("loseproducts.aspx?ID=" + pid).Click("btnAdd", "txtAmount", "1", "txtRemark", "报损记录");
            // Moving the first entry back a day makes it strictly the oldest, whatever the clock
            // resolution.
            Db.Scalar("UPDATE ProductHistory SET AddTime = AddTime - INTERVAL 1 DAY WHERE PID=@p0 AND Remark='第1次'", pid);

            b.Get("getprolog.aspx").Click("btnSearch", "txtPID", pid.ToString(), "txtAddUser", "admin", "CheckBox1", "on");
            // With CheckBox1 ticked, page 1 holds ten rows and page 2 only the backdated first
            // entry. The loss row is absent, since the log lists stock-ins only.
            Assert.Equal(10, b.Rows.Length);
            string[] second = b.PostBack("anp", "2").Rows;
            Assert.Single(second);
            Assert.Contains("第1次", second[0]);
            Assert.DoesNotContain("报损记录", b.Html);
            // A user with no entries gives an empty list.
            Assert.Empty(b.Get("getprolog.aspx").Click("btnSearch", "txtPID", pid.ToString(), "txtAddUser", "nobody").Rows);
        }
    }
}
