// The lormevik page binding on the plain engine stand-in: a page on a document, laid out at a
// scale, a point converted both ways, then rendered with a listener.
using System;
using Android.Graphics;
using Com.Lormevik.Pdf;
using Com.Lormevik.View;

var document = new Document();
// Page.CreateOn passes the Java document's handle as a long, with page 0 and a 600 by 800 size.
long page = Page.CreateOn(document, 0, 600, 800);
VNPage.Layout(page, 10, 20, 0.5f, true);
Console.WriteLine($"page {VNPage.GetPageNo(page)} at ({VNPage.GetX(page)},{VNPage.GetY(page)}) size {VNPage.GetWidth(page)}x{VNPage.GetHeight(page)}");
// Maps PDF x 100 and y 700 to view coordinates; the next line maps those values back with GetPDFX
// and GetPDFY to show the round trip.
int vx = VNPage.GetVX(page, 100), vy = VNPage.GetVY(page, 700);
Console.WriteLine($"PDF (100,700) -> view ({vx},{vy}) -> PDF ({VNPage.GetPDFX(page, vx)},{VNPage.GetPDFY(page, vy)})");

var listener = new Listener();
// Renders through the listener, so its callbacks print as they are called.
VNPage.RenderSync(page, listener, 0, 0, 300, 400);
Console.WriteLine("finished: " + VNPage.Finished(page));
// Destroy takes the same listener that was used for rendering.
VNPage.Destroy(page, listener);

var block = new Block(document);
// Tests one area at the origin and one far from it.
Console.WriteLine("block crosses (0,0)-(50,50): " + block.Crosses(0, 0, 50, 50) + ", (500,500)-(600,600): " + block.Crosses(500, 500, 600, 600));

class Page : VNPage
{
    public static long CreateOn(Document document, int pageNo, int width, int height) => Create(document.Handle.ToInt64(), pageNo, width, height, Bitmap.Config.Argb8888);
}

class Block : GLBlock
{
    public Block(Document document) : base(document, 0, 1f, 0, 0, 100, 100, 0) { }

    public bool Crosses(int left, int top, int right, int bottom) => IsCross(left, top, right, bottom);
}

class Listener : Java.Lang.Object, VNPage.IVNPageListener
{
    public void BlkDealloc(long p0) => Console.WriteLine("listener: BlkDealloc " + p0);
    public void BlkRender(long p0) => Console.WriteLine("listener: BlkRender " + p0);
    public void Dealloc(long p0) => Console.WriteLine("listener: Dealloc " + p0);
    /// <summary>
    /// Draw returns true and draws nothing; every other callback only logs its argument.
    /// </summary>
    public bool Draw(long p0, Canvas p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9) => true;
    public void Render(long p0) => Console.WriteLine("listener: Render " + p0);
}
