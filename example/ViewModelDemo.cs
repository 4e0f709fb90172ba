// Example: a view model over a print-ticket setting, and a handler of the viewer control's
// redaction event.
using System;
using NordaRio;
using SolriRix.PrintTicket;
using SyvaVel.ViewModel;

/// <summary>
/// Every property access goes through the engine, and the view model keeps no copy of its own. Only
/// Title has a setter, which raises PropertyChanged after the engine's Set.
/// </summary>
class TicketViewModel : ViewModelBase
{
    private readonly TORNERIAPrintTicket m_Engine;

    public TicketViewModel(TORNERIAPrintTicket engine)
    {
        m_Engine = engine;
    }

    public string Title
    {
        get
        {
            string title = "";
            m_Engine.Get(SettingIdentifier.Title, ref title);
            return title;
        }
        set
        {
            long notSelect = 0;
            // The notSelect that Set returns is not used.
            m_Engine.Set(SettingIdentifier.Title, value, ref notSelect);
            OnPropertyChanged();
        }
    }

    public int ColorType
    {
        get
        {
            int colorType = 0;
            m_Engine.Get(SettingIdentifier.ColorType, ref colorType);
            return colorType;
        }
    }
}

static class ViewModelDemo
{
    /// <summary>
    /// Sets Title through the view model, reads it back through the engine, calls PropertyUpdate,
    /// and invokes a redaction handler with result 0.
    /// </summary>
    public static void Run(TORNERIAPrintTicket engine)
    {
        TicketViewModel viewModel = new TicketViewModel(engine);
        viewModel.PropertyChanged += (s, e) => Console.WriteLine($"PropertyChanged: {e.PropertyName}");
        viewModel.Title = "Set through the view model";
        Console.WriteLine($"Title read back: \"{viewModel.Title}\"");
        viewModel.PropertyUpdate();

        // The viewer control calls its handlers with the numeric redaction result.
        _IGalmeZoControlEvents_OnViewRedactApplyEventHandler onRedactApply = result => Console.WriteLine($"redaction applied, result {result}");
        // The handler is invoked directly here, not raised by a viewer control.
        onRedactApply(0);
    }
}
