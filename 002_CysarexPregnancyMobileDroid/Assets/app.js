// Sends a tapped element's data-action (navigate, link, phone, email, save) and data-data to the app.
document.addEventListener('click', function (e) {
  var el = e.target.closest('[data-action]');
  if (!el) return;
  e.preventDefault();
  CSharp.HandleMessage(JSON.stringify({ action: el.dataset.action, data: el.dataset.data }));
});
