<sch:MainForm xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
              xmlns:sch="clr-namespace:Scheduler;assembly=Scheduler">
  <TextBlock Text="Scheduler" Margin="8" />
</sch:MainForm>
