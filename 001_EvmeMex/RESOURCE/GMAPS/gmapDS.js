// The functions the sun-position dialog calls on the location page.
var markerLongitude = 0, markerLatitude = 0, lastPlace = "";

function setMarkerLocation(lon, lat) {
  markerLongitude = lon;
  markerLatitude = lat;
}

function initialize() {
  document.getElementById("longitude").value = markerLongitude;
  document.getElementById("latitude").value = markerLatitude;
  document.getElementById("place").value = lastPlace;
}

function showMarkerPopup() {
  document.getElementById("popup").innerHTML = "Marker at " + markerLongitude + ", " + markerLatitude;
}

function getLongitude() {
  return parseFloat(document.getElementById("longitude").value) || 0;
}

function getLatitude() {
  return parseFloat(document.getElementById("latitude").value) || 0;
}

function getLastPlace() {
  lastPlace = document.getElementById("place").value;
  return lastPlace;
}
