using System;
using System.Windows.Forms;
using FP300Service.UserControls;
using TokenDotNet;

// The README's example for the two libraries that no program of the project uses:
// 001's dialogs are shown and what they give back is printed; 004's records are filled and printed.
static class Program
{
    [STAThread]
    static void Main()
    {
        var note = new AddNoteForm();
        Console.WriteLine("Not Ekle: " + note.ShowDialog() + " \"" + note.UserInput + "\"");

        var json = new SendJsonForm();
        var result = json.ShowDialog();
        string kind = result == DialogResult.Yes ? "payment" : result == DialogResult.OK ? "basket" : "nothing";
        Console.WriteLine("Json Gönder: " + result + " (" + kind + ") \"" + json.UserInput + "\"");

        var main = new MainCategory { CatNo = 1, Name = "İçecek" };
        var sub = new SubCategory { CatNo = 10, MainCatNo = main.CatNo, Name = "Su" };
        var product = new Product { PluNo = 1, Barcode = "8690000000011", Name = "Su 0,5 L", Price = 5.50M, Department = 1, SubCategory = sub.CatNo };
        var cashier = new Cashier { Id = 1, Name = "Kasiyer 1", Password = "1234" };
        var option = new ProgramOption { No = 3, Value = "1" };
        Console.WriteLine($"Product {product.PluNo} {product.Barcode} {product.Name} {product.Price} dept {product.Department} weighable {product.Weighable} in {sub.Name}/{main.Name}");
        Console.WriteLine($"Cashier {cashier.Id} {cashier.Name}; option {option.No} = {option.Value}");
    }
}
